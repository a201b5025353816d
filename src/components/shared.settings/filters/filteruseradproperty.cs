/*
 * User filter that holds an AD property comparison criterion along with the inherited person type.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using C2Common.AD;

namespace ER.Shared.Settings.Filters
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class FilterUserAdProperty : FilterUser
    {
        /// <summary>
        /// Starts as a new criterion, so a default-built filter has one, while the other
        /// constructor stores the given reference, null included.
        /// </summary>
        private ADPropertyCompareCriterion m_criterion = new ADPropertyCompareCriterion();

        public FilterUserAdProperty() 
        {
        }

        public FilterUserAdProperty( ADPropertyCompareCriterion criterion, EnumPersonType personType )
            : base( personType )
        {
            m_criterion = criterion;
        }

        [DataMember]
        public ADPropertyCompareCriterion Criterion
        {
            get
            {
                return m_criterion;
            }
            set
            {
                m_criterion = value;
            }
        }
    }
}

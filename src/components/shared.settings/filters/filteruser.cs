using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Filters
{
    /// <summary>
    /// Base for user filters: holds the person type a user filter applies to and counts as always
    /// valid, a result the user filter subclasses shown here keep because none of them overrides
    /// IsValid.
    /// </summary>
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class FilterUser : Filter
    {
        /// <summary>
        /// Defaults to the enum's zero value when the parameterless constructor is used.
        /// </summary>
        private EnumPersonType m_personType;

        /// <summary>
        /// The default constructor for a serializer
        /// </summary>
        public FilterUser()
        {
        }

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="personType">The person type</param>
        public FilterUser( EnumPersonType personType )
        {
            m_personType = personType;
        }

        [DataMember]
        public EnumPersonType PersonType
        {
            get
            {
                return m_personType;
            }
            set
            {
                m_personType = value;
            }
        }

        public override bool IsValid()
        {
            return true;
        }
    }
}

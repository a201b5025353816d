/*
 * User filter that targets one directory object by its distinguished name, together with the
 * inherited person type.
 */
using C2Common;
using System.Xml.Serialization;
using C2Common.AD;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Filters
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class FilterUserDistinguishedNameBased : FilterUser
    {        
        private CDistinguishedName m_dn;

        /// <summary>
        /// Starts with an empty name object rather than null.
        /// </summary>
        public FilterUserDistinguishedNameBased()
        {
            m_dn = new CDistinguishedName();
        }

        public FilterUserDistinguishedNameBased(CDistinguishedName dn, EnumPersonType personType)
            : base( personType )
        {   
            m_dn = dn;
        }

        /// <summary>
        /// Serialized under the member name 'DN', not the property name.
        /// </summary>
        [DataMember( Name = "DN" )]
        public CDistinguishedName DistinguishedName
        {
            get
            {
                return m_dn;
            }
            set
            {
                m_dn = value;
            }
        }

        /// <summary>
        /// Formats as '&lt;person type&gt;: &lt;distinguished name&gt;'.
        /// </summary>
        public override string ToString()
        {
            return string.Format( "{0}: {1}", PersonType, m_dn.ToString() );
        }
    }
}

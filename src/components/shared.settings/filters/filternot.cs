/*
 * Negates a single wrapped filter, and it is valid only if that filter exists and is valid itself.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Filters
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class FilterNot: Filter
    {
        private Filter m_filter;

        /// <summary>
        /// The only constructor needs the wrapped filter, and data-contract deserialization does
        /// not call it.
        /// </summary>
        public FilterNot( Filter filter ) 
        {
            m_filter = filter;
        }


        [DataMember]
        public Filter Filter
        {
            get
            {
                return m_filter;
            }
            set
            {
                m_filter = value;
            }
        }

        /// <summary>
        /// A wrapped filter that prints as 'X' gives '!X'.
        /// </summary>
        public override string ToString()
        {
            return string.Format("!{0}", m_filter.ToString());
        }

        #region Filter abstract members implementation
        public override bool IsValid()
        {
            return (m_filter != null) && m_filter.IsValid();
        }
        #endregion Filter abstract members implementation

    }
}

using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Filters
{
    /// <summary>
    /// Class for an "External" object title
    /// </summary>
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class FilterUserExternal : FilterUser
    {
        /// <summary>The default constructor for a serializer</summary>
        public FilterUserExternal() 
        {
        }

        /// <summary>The constructor</summary>
        /// <param name="personType">The person type</param>
        public FilterUserExternal( EnumPersonType personType ) : base( personType )
        {
        }
    }
}

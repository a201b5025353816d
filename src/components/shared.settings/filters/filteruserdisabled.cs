/*
 * User filter with no data beyond the inherited person type, whose constructors only pass through
 * to the base.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Filters
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class FilterUserDisabled : FilterUser
    {
        public FilterUserDisabled() : base()
        {
        }

        public FilterUserDisabled( EnumPersonType personType ) : base( personType )
        {
        }
    }
}

using System.Xml.Serialization;
using System.Runtime.Serialization;
using C2Common.AD;

namespace ER.Shared.Settings.Filters
{
    [DataContract( Namespace = "http://www.calnelia.com" )]
    public class FilterUserIsAdUser: FilterUserDistinguishedNameBased
    {
    }
}

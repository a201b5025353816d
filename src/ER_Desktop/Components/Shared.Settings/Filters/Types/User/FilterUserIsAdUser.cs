using System.Xml.Serialization;
using System.Runtime.Serialization;
using C2Common.AD;

namespace ER.Shared.Settings.Filters
{
    public partial class FilterUserIsAdUser: FilterUserDistinguishedNameBased
    {
    }
}

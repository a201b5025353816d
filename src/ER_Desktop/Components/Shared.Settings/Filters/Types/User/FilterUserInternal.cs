using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Filters
{
    /// <summary>
    /// Class for an "Internal" object title
    /// </summary>
    [DataContract(Namespace="http://www.calnelia.com")]
    public class FilterUserInternal : FilterUser
    {
    }
}

using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Filters
{
    /// <summary>
    /// Class for an "Internal" object title
    /// </summary>
    public partial class FilterUserInternal : FilterUser
    {
    }
}

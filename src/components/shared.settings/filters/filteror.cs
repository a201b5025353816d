/*
 * A filter with no settings of its own, so IsValid has nothing to check and always returns true.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Filters
{
    [DataContract(Namespace="http://www.calnelia.com")]
    public class FilterOr: Filter
    {
        #region Filter abstract members implementation

        public override bool IsValid()
        {
            return true;
        }

        #endregion Filter abstract members implementation
    }
}

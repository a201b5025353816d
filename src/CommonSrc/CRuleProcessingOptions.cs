/*
 * Per-rule processing flags, serialized as a data contract. By default, processing stops once a
 * rule applies and continues when it does not.
 */
using System.Runtime.Serialization;

namespace ER.Shared.Settings
{
    [DataContract(Namespace = "http://www.calnelia.com")]
    public class RuleProcessingOptions
    {
        [DataMember]
        public bool StopIfApplied { get; set; }
        [DataMember]
        public bool StopIfNotApplied { get; set; }

        public RuleProcessingOptions()
        {
            StopIfApplied = true;
            StopIfNotApplied = false;
        }
    }
}

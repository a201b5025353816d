using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Filters
{
    /// <summary>
    /// Base of all filters. Each subclass decides for itself, through IsValid, whether the service
    /// can use it.
    /// </summary>
    [DataContract(Namespace="http://www.calnelia.com")]
    public abstract class Filter
    {
        #region Methods
        /// <summary>
        /// Checks if the filter can be used by the service at runtime.
        /// </summary>
        /// <returns>True if valid, false otherwise.</returns>
        public abstract bool IsValid();
        #endregion // Methods
    }
}

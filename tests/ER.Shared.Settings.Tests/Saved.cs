using System.IO;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Tests
{
    /// <summary>
    /// Saves settings with DataContractSerializer and reads them back, as the product's programs do
    /// </summary>
    internal static class Saved
    {
        /// <summary>
        /// Rewinds after writing, because reading starts at the current position.
        /// </summary>
        public static T RoundTrip<T>(T value)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}

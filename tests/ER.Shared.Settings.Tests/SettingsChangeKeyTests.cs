/*
 * Tests CSettingsChangeKey. A key generated by one instance is written to a per-product folder
 * under the common application data folder and read by a second instance. CheckIfKeysChanged
 * reports each new key as changed once, and the older key is kept as PreviousChangeKey.
 */
using System;
using System.IO;
using Xunit;

namespace ER.Shared.Settings.Tests
{
    public class SettingsChangeKeyTests
    {
        [Fact]
        public void NewKeyIsReadByAnotherInstanceAndReportedOnce()
        {
            // A unique product name gives a folder that no other run uses; the finally block
            // deletes it.
            string strProduct = "ER.Shared.Settings.Tests." + Guid.NewGuid();
            string strDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), strProduct);
            try
            {
                CSettingsChangeKey writer = new CSettingsChangeKey(strProduct);
                writer.GenerateNewKey();
                string strFirstKey = writer.CurrentChangeKey;
                CSettingsChangeKey reader = new CSettingsChangeKey(strProduct);

                Assert.Equal(strFirstKey, File.ReadAllText(Path.Combine(strDir, "ExchangeRules.changekey")));
                Assert.Equal(strFirstKey, reader.CurrentChangeKey);
                // The reader already holds the first key, so no change is reported yet.
                Assert.False(reader.CheckIfKeysChanged());

                writer.GenerateNewKey();
                Assert.Equal(strFirstKey, writer.PreviousChangeKey);
                Assert.True(reader.CheckIfKeysChanged());
                Assert.Equal(writer.CurrentChangeKey, reader.CurrentChangeKey);
                Assert.Equal(strFirstKey, reader.PreviousChangeKey);
                Assert.False(reader.CheckIfKeysChanged());
            }
            finally
            {
                Directory.Delete(strDir, true);
            }
        }
    }
}

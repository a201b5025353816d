/*
 * Tests CTemplateImagesContainer.SaveImagesInFolder, which empties the target folder and then
 * writes each image under its rule, its format and an Images subfolder. Also tests ImageExists,
 * which matches the whole file name while ignoring case.
 */
using System.IO;
using Xunit;

namespace ER.Shared.Settings.Tests
{
    public class TemplateImagesTests
    {
        [Fact]
        public void SavesEachImageUnderItsRuleFolderAndEmptiesTheFolderFirst()
        {
            // The random folder is pre-filled with a file to check that existing content is
            // removed before saving.
            string strFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(strFolder);
            File.WriteAllText(Path.Combine(strFolder, "old.txt"), "old");
            CTemplateImagesContainer images = new CTemplateImagesContainer
            {
                new CTemplateImage(new byte[] { 1, 2 }, "logo.gif", "Rule1", "Html"),
                new CTemplateImage(new byte[] { 3 }, "Banner.png", "Rule2", "Rtf")
            };
            try
            {
                images.SaveImagesInFolder(strFolder);

                Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(Path.Combine(strFolder, "Rule1", "Html", "Images", "logo.gif")));
                Assert.Equal(new byte[] { 3 }, File.ReadAllBytes(Path.Combine(strFolder, "Rule2", "Rtf", "Images", "Banner.png")));
                Assert.False(File.Exists(Path.Combine(strFolder, "old.txt")));
                // Only the two rule folders remain at the top level.
                Assert.Equal(2, Directory.GetDirectories(strFolder).Length);
                Assert.True(images.ImageExists("BANNER.PNG"));
                Assert.False(images.ImageExists("banner.gif"));
            }
            finally
            {
                Directory.Delete(strFolder, true);
            }
        }
    }
}

/*
 * Tests the composition layouts: the visibility and option defaults of each section, and saving
 * edited sections and images. It checks how CompositionImages turns a given file name into a
 * unique ASCII name, and adding an image from a file. It also checks that template texts regain
 * empty content and non-null placeholders and images after a read-back.
 */
using System;
using System.IO;
using System.Linq;
using ER.Shared.Settings.Disclaimers;
using Xunit;

namespace ER.Shared.Settings.Tests
{
    public class CompositionTests
    {
        /// <summary>
        /// A file name that already ends in an underscore and a GUID of this form is kept unchanged
        /// the first time it is added.
        /// </summary>
        private const string KnownGuid = "0f8fad5b-d9cb-469f-a165-70867728950e";

        [Fact]
        public void LayoutsStartWithTheirDefaultsAndAreSaved()
        {
            CompositionLayoutsContainer layouts = new CompositionLayoutsContainer();
            CompositionLayoutHtml html = layouts.Html;

            Assert.False(layouts.PureText.Top.Visible);
            Assert.True(layouts.Rtf.Bottom.Visible);
            Assert.True(html.Bottom.AfterReplyMessage);
            Assert.False(html.Left.Visible || html.Right.Visible || html.Top.Visible);
            Assert.True(html.OriginalMessage.ExpandLeft && html.OriginalMessage.ExpandRight);
            Assert.False(html.Top.Options.DoNotInsertIfAlreadyExists || html.Top.Options.RemoveExistingDisclaimer);
            Assert.Equal(new[] { "Top", "Bottom", "Left", "Right" }, new ICompositionSection[] { html.Top, html.Bottom, html.Left, html.Right }.Select(x => x.DisplayName));

            // A section is replaced whole; its constructor's first flag is read back as Visible,
            // and the options' first flag as DoNotInsertIfAlreadyExists.
            html.Left = new CompositionSectionLeft(true, "<b>left</b>", new CompositionSectionOptions(true, false));
            html.Top.ExpandRight = true;
            layouts.PureText.Bottom.Content = "Regards";
            html.Images.Add("logo.gif", new byte[] { 1, 2, 3 });
            CompositionLayoutsContainer read = Saved.RoundTrip(layouts);

            Assert.True(read.Html.Left.Visible);
            Assert.Equal("<b>left</b>", read.Html.Left.Content);
            Assert.True(read.Html.Left.Options.DoNotInsertIfAlreadyExists);
            Assert.True(read.Html.Top.ExpandRight);
            Assert.Equal("Regards", read.PureText.Bottom.Content);
            Assert.Equal(new byte[] { 1, 2, 3 }, Assert.Single(read.Html.Images).Payload);
            Assert.NotNull(read.Rtf.Placeholders);
        }

        [Fact]
        public void ImageNamesAreMadeAsciiStrippedAndUnique()
        {
            CompositionImages images = new CompositionImages();

            // The folder part is dropped, and spaces, quotes, the hash sign and the non-ASCII
            // letter are stripped, leaving "mylogo1". An underscore and a new GUID are then added
            // before the extension.
            string strName = images.Add(Path.Combine("dir", "my 'logo' \"#1\"é.gif"), new byte[] { 1 }).FileName;
            Assert.Matches("^mylogo1_[0-9a-f-]{36}\\.gif$", strName);
            // The same stripped stem gets a fresh GUID, so the two adds end up with different
            // names.
            Assert.NotEqual(strName, images.Add("my logo #1.gif", new byte[] { 1 }).FileName);
            Assert.Equal("logo_" + KnownGuid + ".png", images.Add("logo_" + KnownGuid + ".png", new byte[] { 1 }).FileName);
            // A name that already carries a GUID gets no second one; when that name is taken, the
            // digit 1 is inserted before the extension.
            Assert.Equal("logo_" + KnownGuid + "1.png", images.Add("logo_" + KnownGuid + ".png", new byte[] { 1 }).FileName);
            Assert.Equal("a[C0DE2FILE05943].jpg", images.Add("a[C0DE2FILE05943].jpg", new byte[] { 1 }).FileName);
            // When no ASCII letters remain in the stem, the name starts with digits before the
            // underscore and GUID.
            Assert.Matches("^[0-9]+_[0-9a-f-]{36}\\.png$", images.Add("ééé.png", new byte[] { 1 }).FileName);
        }

        [Fact]
        public void ImageIsAddedFromAFile()
        {
            string strPath = Path.Combine(Path.GetTempPath(), "logo " + Guid.NewGuid() + ".gif");
            File.WriteAllBytes(strPath, new byte[] { 7, 8 });
            try
            {
                // Adding by path reads the file's bytes and builds the image name from the file
                // name, with the space removed.
                CompositionImage image = new CompositionImages().Add(strPath);

                Assert.Equal(new byte[] { 7, 8 }, image.Payload);
                Assert.StartsWith("logo", image.FileName);
                Assert.DoesNotContain(" ", image.FileName);
            }
            finally
            {
                File.Delete(strPath);
            }
        }

        [Fact]
        public void TemplateTextsRestoreTheirDefaultsWhenReadBack()
        {
            // All three constructor arguments are null; after the read-back, Content must still be
            // empty and the collections must not be null.
            TemplateTextHtml text = new TemplateTextHtml(null, null, null);

            TemplateTextHtml read = Saved.RoundTrip(text);

            Assert.Equal(string.Empty, read.Content);
            Assert.NotNull(read.Placeholders);
            Assert.NotNull(read.Images);
        }
    }
}

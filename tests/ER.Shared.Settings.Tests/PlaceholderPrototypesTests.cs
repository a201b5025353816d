/*
 * Tests CEditorPlaceholderPrototypes: adding the same placeholder twice keeps one entry, sorting
 * goes by display name, and a name lookup ignores case and searches sub-containers.
 */
using System.Linq;
using ER.Shared.Settings.Common;
using Settings;
using Xunit;

namespace ER.Shared.Settings.Tests
{
    public class PlaceholderPrototypesTests
    {
        /// <summary>
        /// Minimal IPlaceholderDesc that holds only a display name.
        /// </summary>
        private class Placeholder : IPlaceholderDesc
        {
            public Placeholder(string strDisplayName)
            {
                DisplayName = strDisplayName;
            }

            public string DisplayName { get; private set; }
        }

        [Fact]
        public void AddsOnceSortsAndFindsThroughSubContainers()
        {
            Placeholder phone = new Placeholder("Phone");
            Placeholder city = new Placeholder("City");
            Placeholder title = new Placeholder("Title");
            CEditorPlaceholderPrototypes user = new CEditorPlaceholderPrototypes("User");
            CEditorPlaceholderPrototypes address = new CEditorPlaceholderPrototypes("Address");
            address.Add(city);
            user.Add(phone);
            user.Add(title);
            // The second add of the same instance is ignored, so after sorting there are three
            // entries, not four.
            user.Add(phone);
            user.AddSubcontainer(address);

            user.Add(new Placeholder("Department"));
            user.SortItemsAlphabetically();

            Assert.Equal(new[] { "Department", "Phone", "Title" }, user.Select(x => x.DisplayName));
            Assert.Same(address, Assert.Single(user.SubContainers));
            Assert.Same(title, user.FindPlaceholderByName("TITLE"));
            // City exists only in the sub-container, so the lookup has to search it as well.
            Assert.Same(city, user.FindPlaceholderByName("city"));
            Assert.Null(user.FindPlaceholderByName("Fax"));
        }
    }
}

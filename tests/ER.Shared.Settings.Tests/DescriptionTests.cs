/*
 * Tests that CDescription.ToString joins its parts, placing a link's child parts right after the
 * link text, with single spaces and a trailing space, and that a link keeps its source object.
 */
using Xunit;

namespace ER.Shared.Settings.Tests
{
    public class DescriptionTests
    {
        [Fact]
        public void ComposesPartsAndTheirChildrenInOrder()
        {
            object source = new object();
            CDescriptionPartLink link = new CDescriptionPartLink("a@x.com", source);
            link.Children = new CDescription { new CDescriptionPartOperator("or"), new CDescriptionPartText("b@y.com") };
            CDescription description = new CDescription
            {
                new CDescriptionPartLeadingText("If"),
                new CDescriptionPartText("the sender is"),
                link,
                new CDescriptionPartOperator("and"),
                new CDescriptionPartText("the message is urgent")
            };

            Assert.Equal("If the sender is a@x.com or b@y.com and the message is urgent ", description.ToString());
            Assert.Same(source, link.Source);
        }
    }
}

/*
 * Tests the two rule actions and their container. It checks that each action's display name and
 * description follow its settings and link back to the action. It covers the container passing its
 * shared dirty indicator to the actions it holds, and finding, swapping, filtering by type,
 * cloning and removing them. It also checks that both actions keep their settings through a
 * DataContractSerializer round-trip.
 */
using System.Linq;
using ER.Shared.Settings.Actions;
using ER.Shared.Settings.Common;
using Xunit;

namespace ER.Shared.Settings.Tests
{
    public class ActionTests
    {
        [Fact]
        public void ForceEmailFormatIsNamedAndDescribedByItsTargetFormat()
        {
            ActionForceEmailFormat action = new ActionForceEmailFormat();

            Assert.Equal("Force e-mail format", action.DisplayName);
            // With the default target the description reads as a conversion to pure text; the
            // double spaces around the format words are part of the expected text, so any change
            // to the description's spacing breaks these asserts.
            Assert.Equal("Convert HTML e-mails to  pure text  format. ", action.Description.ToString());
            action.TargetFormat = EnumMailFormat.Html;
            Assert.Equal("Convert Plain text e-mails to  HTML  format. ", action.Description.ToString());
            // The description holds exactly one link part, and its Source is the action itself.
            Assert.Same(action, action.Description.OfType<CDescriptionPartLink>().Single().Source);
        }

        [Fact]
        public void MessageCompositionIsDescribedWithALinkToItself()
        {
            ActionApplyMessageComposition action = new ActionApplyMessageComposition();

            Assert.Equal("Insert signature / apply message composition ", action.Description.ToString());
            Assert.Same(action, action.Description.OfType<CDescriptionPartLink>().Single().Source);
            Assert.NotNull(action.CompositionLayout.Html);
        }

        [Fact]
        public void ContainerHandsOnItsIndicatorFindsSwapsAndRemoves()
        {
            CDirtyIndicator indicator = new CDirtyIndicator();
            // The indicator is given to the container before any action is added, so the added
            // actions can only reach it through the container.
            CRuleActionsContainer actions = new CRuleActionsContainer { DirtyIndicator = indicator };
            ActionForceEmailFormat format = new ActionForceEmailFormat();
            ActionApplyMessageComposition composition = new ActionApplyMessageComposition();
            actions.Add(format);
            actions.Add(composition);

            // Cleared here so the next assert proves that changing a font on an action, not the
            // setup, sets the flag.
            indicator.IsDirty = false;
            format.TargetHtmlFont = new Font("Arial", 10);
            Assert.True(indicator.IsDirty);
            Assert.Same(composition, actions.Find(composition.ID));
            Assert.Null(actions.Find("missing"));

            // Swap exchanges the two items' positions, so the order becomes composition, then
            // format.
            actions.Swap(format, composition);
            Assert.Equal(new IRuleActionDesc[] { composition, format }, actions);
            Assert.Same(format, Assert.Single(actions.GetItemsOfType<ActionForceEmailFormat>()));
            Assert.True(actions.HasItemsOfType<ActionApplyMessageComposition>());

            // The clone is taken before the removal; its later count of 2 shows that it holds its
            // own list.
            CRuleActionsContainer clone = actions.Clone();
            actions.RemoveItemsOfType<ActionForceEmailFormat>();
            // Once every item of the type is removed, GetItemsOfType returns null rather than an
            // empty sequence.
            Assert.Null(actions.GetItemsOfType<ActionForceEmailFormat>());
            Assert.False(actions.HasItemsOfType<ActionForceEmailFormat>());
            Assert.Equal(2, clone.Count);

            indicator.IsDirty = false;
            actions.RemoveAt(0);
            Assert.True(indicator.IsDirty);
            Assert.Equal(0, actions.Count);
        }

        [Fact]
        public void ContainerIsSavedWithBothActions()
        {
            ActionForceEmailFormat format = new ActionForceEmailFormat { TargetFormat = EnumMailFormat.Html, TargetHtmlFont = new Font("Verdana", 11.5f) };
            ActionApplyMessageComposition composition = new ActionApplyMessageComposition();
            composition.CompositionLayout.Html.Bottom.Content = "<p>Regards</p>";
            CRuleActionsContainer actions = new CRuleActionsContainer(new IRuleActionDesc[] { format, composition });

            // Compares IDs after the read-back to show each action keeps its identity; Find then
            // locates the composition by its saved ID.
            CRuleActionsContainer read = Saved.RoundTrip(actions);

            ActionForceEmailFormat readFormat = Assert.IsType<ActionForceEmailFormat>(read[0]);
            Assert.Equal(format.ID, readFormat.ID);
            Assert.Equal(EnumMailFormat.Html, readFormat.TargetFormat);
            Assert.Equal("Verdana", readFormat.TargetHtmlFont.FamilyName);
            Assert.Equal(11.5f, readFormat.TargetHtmlFont.Size);
            ActionApplyMessageComposition readComposition = Assert.IsType<ActionApplyMessageComposition>(read.Find(composition.ID));
            Assert.Equal("<p>Regards</p>", readComposition.CompositionLayout.Html.Bottom.Content);
        }
    }
}

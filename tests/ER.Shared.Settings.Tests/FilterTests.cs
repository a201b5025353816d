/*
 * Tests the filter tree. A collection holding every filter kind, including a nested collection and
 * a negation, stays valid and keeps each item's concrete type and settings through a round-trip.
 * One invalid filter at any depth makes the whole tree invalid. Removal by type also removes the
 * type's subtypes.
 */
using System.Linq;
using C2Common.AD;
using ER.Shared.Settings.Filters;
using Xunit;

namespace ER.Shared.Settings.Tests
{
    public class FilterTests
    {
        private static CDistinguishedName Dn(string strDN)
        {
            return new CDistinguishedName(strDN);
        }

        [Fact]
        public void TreeOfEveryKindIsValidAndIsSavedWithItsTypes()
        {
            // FilterOr with no operand sits in the tree, and the tree still counts as valid.
            FilterCollection conditions = new FilterCollection(
                new FilterUserSmtpAddress(new[] { "a@x.com", "*@corp.com" }, false, EnumPersonType.Recipient),
                new FilterNot(new FilterUserIsAdUser(Dn("CN=Joe,DC=corp,DC=com"), EnumPersonType.Sender)),
                new FilterUserIsAdGroup(Dn("CN=Sales,DC=corp,DC=com"), EnumPersonType.Sender),
                new FilterUserIsMemberOfGroup(Dn("CN=Staff,DC=corp,DC=com"), EnumPersonType.Recipient),
                new FilterUserOrganizationalUnit(Dn("OU=Europe,DC=corp,DC=com"), EnumPersonType.Sender),
                new FilterUserAdProperty(new ADPropertyCompareCriterion(), EnumPersonType.Sender),
                new FilterCollection(new FilterUserInternal(EnumPersonType.Sender), new FilterUserExternal(EnumPersonType.Recipient)),
                new FilterOr(),
                new FilterUserDisabled(EnumPersonType.Recipient));

            FilterCollection read = Saved.RoundTrip(conditions);

            Assert.True(read.IsValid());
            // Types are compared in order, so the serializer must restore each derived filter
            // type, not just the base Filter.
            Assert.Equal(conditions.Select(x => x.GetType()), read.Select(x => x.GetType()));
            FilterUserSmtpAddress smtp = (FilterUserSmtpAddress)read[0];
            Assert.Equal(new[] { "a@x.com", "*@corp.com" }, smtp.Addresses);
            Assert.False(smtp.UseMainAddressOnly);
            Assert.Equal(EnumPersonType.Recipient, smtp.PersonType);
            // A negated filter prints as an exclamation mark followed by its inner filter's text:
            // person type, colon, distinguished name.
            Assert.Equal("!Sender: CN=Joe,DC=corp,DC=com", read[1].ToString());
            Assert.Equal("Sender: OU=Europe,DC=corp,DC=com", read[4].ToString());
            Assert.Equal(2, ((FilterCollection)read[6]).Count);
        }

        [Fact]
        public void AnyInvalidFilterMakesTheTreeInvalid()
        {
            // A negation without an operand is invalid, and that invalidity surfaces through a
            // nested collection; a collection whose Filters list is null is invalid too.
            Assert.False(new FilterNot(null).IsValid());
            Assert.False(new FilterCollection(new FilterUserInternal(), new FilterCollection(new FilterNot(null))).IsValid());
            Assert.False(new FilterCollection { Filters = null }.IsValid());
            // A double negation around a valid filter is valid.
            Assert.True(new FilterNot(new FilterNot(new FilterUserExternal())).IsValid());
        }

        [Fact]
        public void RemovesItemsOfATypeAndItsSubtypes()
        {
            FilterCollection conditions = new FilterCollection(
                new FilterUserIsAdUser(Dn("CN=Joe"), EnumPersonType.Sender),
                new FilterUserSmtpAddress("a@x.com", true, EnumPersonType.Sender),
                new FilterUserOrganizationalUnit(Dn("OU=Europe"), EnumPersonType.Sender));

            // Removing by the base type drops both the user filter and the organizational-unit
            // filter and keeps the address filter.
            conditions.RemoveItemsOfType<FilterUserDistinguishedNameBased>();

            Assert.IsType<FilterUserSmtpAddress>(Assert.Single(conditions));
        }
    }
}

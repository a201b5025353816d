/*
 * Tests AddressVector's parsing of a separated address string and its case-insensitive matching,
 * including wildcards.
 */
using Xunit;

namespace ER.Shared.Settings.Tests
{
    public class AddressVectorTests
    {
        [Fact]
        public void ParsesPrintsAndMatchesWildcardsCaseInsensitively()
        {
            // Semicolons, commas, line breaks, spaces and empty entries all act as separators or
            // drop out, leaving three entries.
            AddressVector list = new AddressVector("a+b@x.com; *@corp.com,\r\n b@y.com ;; ");

            Assert.Equal(new[] { "a+b@x.com", "*@corp.com", "b@y.com" }, list);
            Assert.Equal("a+b@x.com; *@corp.com; b@y.com", list.ToString());
            Assert.True(list.MatchAddress("Joe.Smith@CORP.com"));
            Assert.True(list.MatchAddress("A+B@x.com"));
            // The plus sign is taken literally, and a match must cover the whole address, not just
            // its start.
            Assert.False(list.MatchAddress("aab@x.com"));
            Assert.False(list.MatchAddress("b@y.com.evil.org"));
            Assert.False(list.MatchAddress("joe@corp.org"));
        }

        [Fact]
        public void MatchesAnyOfSeveralAddressesAndNoneOfNull()
        {
            AddressVector list = new AddressVector(new[] { "b@y.com" });

            Assert.True(list.MatchAddress(new[] { "a@x.com", "B@Y.COM" }));
            Assert.False(list.MatchAddress(new[] { "a@x.com" }));
            // A null array matches nothing.
            Assert.False(list.MatchAddress((string[])null));
        }
    }
}

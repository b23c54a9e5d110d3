/*
 * Checks the ConvertorManager singleton. GetTitles must give ids 1 to 3 with kg/lbs, cm/inch and
 * Celsius titles, as a fresh dictionary on each call. ConvertValue must convert each pair forward
 * (true) and back (false), and an unknown id must throw KeyNotFoundException.
 */
using System.Collections.Generic;
using DataConvertor;
using Xunit;

namespace Tests
{
    public class ConvertorManagerTests
    {
        [Fact]
        public void GetTitlesGivesThePairsInANewDictionaryEachCall()
        {
            IDictionary<int, string> titles = ConvertorManager.Instance.GetTitles();
            Assert.Equal(new[] { 1, 2, 3 }, titles.Keys);
            Assert.StartsWith("kg", titles[1]);
            Assert.EndsWith("lbs", titles[1]);
            Assert.StartsWith("cm", titles[2]);
            Assert.EndsWith("inch", titles[2]);
            Assert.StartsWith("Celsius", titles[3]);

            // Removing an entry from the returned dictionary must not shrink the next call's
            // result, which shows each call builds a new dictionary.
            titles.Remove(1);
            Assert.Equal(3, ConvertorManager.Instance.GetTitles().Count);
        }

        [Theory]
        [InlineData(1, 1.0, 2.2046)]
        [InlineData(2, 254.0, 100.0)]
        [InlineData(3, 100.0, 212.0)]
        public void ConvertValueConvertsEachPairBothWays(int id, double left, double right)
        {
            // Example: for id 3, 100 Celsius converts forward to 212, and 212 converts back to
            // 100. The backward check compares to 3 decimal places, looser than the 4 places used
            // forward.
            Assert.Equal(right, ConvertorManager.Instance.ConvertValue(id, left, true), 4);
            Assert.Equal(left, ConvertorManager.Instance.ConvertValue(id, right, false), 3);
        }

        [Fact]
        public void ConvertValueWithAnUnknownIdThrows()
        {
            Assert.Throws<KeyNotFoundException>(() => ConvertorManager.Instance.ConvertValue(4, 1.0, true));
        }
    }
}

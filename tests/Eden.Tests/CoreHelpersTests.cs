/*
 * The tests cover three string helpers: picking the WHERE conditions of listed fields, parsing
 * hour text into a TimeSpan, and taking one field by index.
 */
using System;
using QualaTro.Algor.Core;
using Xunit;

namespace Eden.Tests
{
    public class CoreHelpersTests
    {
        [Fact]
        public void SubWarSelektKeepsTheConditionsOfTheListedFieldsInListOrder()
        {
            var where = "rok = 2026\nAND mc = 3\nAND (konto like '201%')\nAND id_firmy = 1";

            // The conditions come out in the order of the list: konto's bracketed condition first,
            // then mc joined by "\nAND "; rok and id_firmy are dropped.
            Assert.Equal(" (konto like '201%')\nAND  mc = 3", where.SubWarSelekt("konto,mc"));
        }

        [Theory]
        [InlineData("25:00", 25, 0)]
        [InlineData("-1:30", -1, -30)]
        [InlineData("1:02:03:04", 26, 3)]
        public void SpanReadsHoursBeyondADayAndTheMinusSign(string text, int hours, int minutes)
        {
            // In "1:02:03:04" the first part counts days, so 1 day + 2 hours = 26 hours and 3
            // minutes.
            var span = text.Span();

            Assert.Equal(hours, (int)span.TotalHours);
            Assert.Equal(minutes, span.Minutes);
        }

        [Fact]
        public void SplitGivesTheNthFieldAndEmptyPastTheEnd()
        {
            // The index is zero-based, so 1 gives "b", and 3 is past the last field, giving "".
            Assert.Equal("b", "a;b;c".Split(";", 1));
            Assert.Equal("", "a;b;c".Split(";", 3));
        }
    }
}

/*
 * Checks Slowniezl's spelling of whole amounts in Polish words and of a German amount with its
 * currency name.
 */
using Eden.Src.Algors;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Amounts spelled out in words (Slowniezl), as reports print them under "Słownie".</summary>
    public class AmountInWordsTests
    {
        [Theory]
        [InlineData(101, "sto jeden złotych")]
        [InlineData(2000005000, "dwa miliardy pięć tysięcy złotych")]
        [InlineData(1001000000, "jeden miliard jeden milion złotych")]
        public void PolishAmountsTakeTheNounsTheirGroupsAsk(decimal amount, string words)
        {
            // Trim drops any spaces around the words that Slownie returns.
            Assert.Equal(words, new Slowniezl().Slownie(amount).Trim());
        }

        [Fact]
        public void AGermanAmountEndingInNineTakesTheCurrencyNameWhole()
        {
            Assert.Equal("neun EUR", new Slowniezl().SlownieW(9, "EUR", "/100", "GER"));
        }
    }
}

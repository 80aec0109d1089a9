/*
 * The tests check how ColumnFormat's Mask setter handles an extended mask, which changes both the
 * mask and the alignment, and an ordinary mask, which changes neither.
 */
using QualaTro.Algor;
using Xunit;

namespace Eden.Tests
{
    public class ColumnFormatTests
    {
        [Fact]
        public void ExtendedMaskRepeatsItsLetterAndAlignsLeft()
        {
            // "12X" becomes twelve X characters and sets the alignment to middle-left.
            var col = new ColumnFormat { Mask = "12X" };

            Assert.Equal(new string('X', 12), col.Mask);
            Assert.Equal(Alignment.MiddleLeft, col.Alignment);
        }

        [Fact]
        public void OtherMaskStaysAsGivenAndKeepsTheAlignment()
        {
            var col = new ColumnFormat { Mask = "# ##0.00" };

            Assert.Equal("# ##0.00", col.Mask);
            Assert.Equal(Alignment.MiddleCenter, col.Alignment);
        }
    }
}

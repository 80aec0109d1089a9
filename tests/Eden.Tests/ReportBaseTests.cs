/*
 * Defines one report row, p01, with ReportBase's format calls in a nested subclass, then checks
 * the row they build: its page break, its top border's height, its colour, and its first column's
 * mask and alignment.
 */
using System.Drawing;
using QualaTro.Algor;
using Xunit;

namespace Eden.Tests
{
    public class ReportBaseTests
    {
        private class Report : ReportBase
        {
            public void Define()
            {
                FormatRow("p01", 1, 2, 0, 3, 4, Fonts.Arial10, KnownColor.Red);
                TopBorder("p01", 0, 5, 0, 1, KnownColor.Blue);
                Rtf("p01", "3X", Fonts.Arial10, Alignment.Right);
            }
        }

        [Fact]
        public void RowFormatTakesPageBreakBorderAndColumnSettings()
        {
            var report = new Report();
            report.Define();
            var row = report.Rows["p01"];

            Assert.True(row.EjectNewPageAfter);
            Assert.Equal(1, row.TopBorder.BorderHeight);
            // The row keeps the blue given with its top border, not the red given to FormatRow.
            Assert.Equal(Color.FromKnownColor(KnownColor.Blue), row.Color);
            // The column spec "3X" becomes the mask "XXX", and Right alignment is stored as
            // MiddleRight.
            Assert.Equal("XXX", row.Columns[0].Mask);
            Assert.Equal(Alignment.MiddleRight, row.Columns[0].Alignment);
        }
    }
}

using System.Drawing;
using Xunit;

namespace Eden.Tests
{
    /// <summary>How a grid shows its rows when its panel opens.</summary>
    [Collection("Eden")]
    public class GridRowsShownTests
    {
        /// <summary>M1's Deklaracja dowodów magazynowych with its shipped kinds, the last one current: all fit, so the first is shown at the top under the header.</summary>
        [Fact]
        public void AGridWithRowsThatFitShowsItsFirstRowAtTheTop()
        {
            var panel = M1Shipped.Open("edenmg118", "MA01");
            var grid = panel.Grid;
            try
            {
                Assert.True(grid.Model.RowCount > 1 && grid.Model.RowCount * grid.GetRowHeight(1) < grid.ClientSize.Height - grid.GetRowHeight(0));
                grid.PointToRowCol(new Point(grid.GetColWidth(0) + 2, grid.GetRowHeight(0) + 2), out var row, out _);
                Assert.Equal(1, row);
            }
            finally { panel.MyForm.Dispose(); }
        }
    }
}

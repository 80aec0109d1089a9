/*
 * Draws borders on the element's range from the border settings of its stored style. Each edge
 * that SpreadsheetHelper.GetBorders returns for the border type gets the style's color and line
 * style.
 */
using System;
using System.Drawing;

using Syncfusion.XlsIO;

namespace Eden.Src.Utils.Export {
    public class SpreadsheetBorderExport : SpreadsheetElementExport {

        public SpreadsheetBorderExport(SpreadsheetGenerator generator, SpreadsheetElement element) :
            base(generator, element) {
            }

        public override void Export() {
            base.Export();
            SpreadsheetBorder border = Styles[element.SpreadsheetStyleId].Border;
            var borders = SpreadsheetHelper.GetBorders(border.Type);
            var range = Worksheet.Range[element.Range];
            foreach (var border_ in borders) {
                range.Borders[border_].ColorRGB = border.Color;
                range.Borders[border_].LineStyle = border.Style;
            }
            // The Chessboard type also draws the outline and every inner grid line of the range.
            if (border.Type == ExcelBorderType.Chessboard) {
                range.BorderAround(border.Style, border.Color);
                range.BorderInside(border.Style, border.Color);
            }

        }
    }
}

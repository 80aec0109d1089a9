/*
 * Sets widths of consecutive columns. Range holds the first column number and Parameter a
 * semicolon list of widths, so Range "3" with "10;12.5" sets columns 3 and 4.
 */
using System;
using System.Linq;

namespace Eden.Src.Utils.Export {
    public class SpreadsheetColumnWidthExport : SpreadsheetElementExport {

        public SpreadsheetColumnWidthExport(SpreadsheetGenerator generator, SpreadsheetElement element) :
            base(generator, element) {
        }

        public override void Export() {
            base.Export();
            int column = int.Parse(element.Range);
            foreach (var width in element.Parameter.Split(';').Select(x => Double.Parse(x))) {
                Worksheet.SetColumnWidth(column++, width);
            }
        }

    }
}

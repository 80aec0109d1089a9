/*
 * Sets heights of consecutive rows. Range holds the first row number and Parameter a semicolon
 * list of heights, so Range "5" with "15;20;20" sets rows 5, 6 and 7.
 */
using System;
using System.Linq;

namespace Eden.Src.Utils.Export {
    public class SpreadsheetRowHeightExport : SpreadsheetElementExport {

        public SpreadsheetRowHeightExport(SpreadsheetGenerator generator, SpreadsheetElement element) :
            base(generator, element) {
        }

        public override void Export() {
            base.Export();
            int row = int.Parse(element.Range);
            foreach (var height in element.Parameter.Split(';').Select(x => Double.Parse(x))) {
                Worksheet.SetRowHeight(row++, height);
            }
        }

    }
}

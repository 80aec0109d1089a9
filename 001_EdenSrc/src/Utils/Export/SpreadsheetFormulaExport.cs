using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Eden.Src.Utils.Export {
    public class SpreadsheetFormulaExport : SpreadsheetElementExport {

        public SpreadsheetFormulaExport(SpreadsheetGenerator generator, SpreadsheetElement element) :
            base(generator, element){
        }

        public override void Export() {
            base.Export();
            // Every digit run in Parameter is treated as a row number and raised by the cell's
            // position in the range. For example, "=A1+B1" over C1:C3 gives =A1+B1, =A2+B2,
            // =A3+B3. A zero is no row number, so it stays as written.
            var numbers = string.Join("", element.Parameter.Select(c => Char.IsDigit(c) ? c : ' ')).Split(' ').Where(c => c.Length > 0).Select(c => int.Parse(c)).ToList();
            // The extra -1 pairs with the text after the last number, so that text is kept without
            // a number appended.
            numbers.Add(-1);
            var letters = Regex.Split(element.Parameter, @"\d+");
            var range = Worksheet.Range[element.Range];
            int step = 0;
            foreach (var cell in range.Cells) {
                string formula = "";
                foreach (var fs in numbers.Zip(letters, (q, w) => q > 0 ? $"{w}{(q + step)}" : q == 0 ? w + "0" : w)) {
                    formula += fs;
                }
                cell.Formula = formula;
                ++step;
            }
            if(Styles[element.SpreadsheetStyleId].Name != "Empty") {
                range.CellStyleName = String.Format("style-{0}", element.SpreadsheetStyleId);
            }

        }

    }
}

/*
 * Writes one value into the element's range after merging the range into a single cell and
 * applying the generated "style-{id}" cell style.
 */
using System;

using Syncfusion.XlsIO;

namespace Eden.Src.Utils.Export {
    public class SpreadsheetPlainElementExport : SpreadsheetElementExport {

        public SpreadsheetPlainElementExport(SpreadsheetGenerator generator, SpreadsheetElement element) :
            base(generator, element) {

        }

        public override void Export() {
            base.Export();
            var range = Worksheet.Range[element.Range];
            range.Merge();
            range.CellStyleName = String.Format("style-{0}", element.SpreadsheetStyleId);
            // The stored style's Format decides how Parameter is read: as wrapped text, as a
            // double or as a DateTime, parsed with the current culture. Any other format throws
            // IndexOutOfRangeException.
            switch (Styles[element.SpreadsheetStyleId].Format) {
                case ExcelFormat.General:
                    range.Text = element.Parameter;
                    range.WrapText = true;
                    break;
                case ExcelFormat.Number:
                    range.Number = Double.Parse(element.Parameter);
                    break;
                case ExcelFormat.DateTime:
                    range.DateTime = DateTime.Parse(element.Parameter);
                    break;
                default:
                    throw new IndexOutOfRangeException();
            }
        }


    }
}

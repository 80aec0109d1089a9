/*
 * Creates a worksheet named by Parameter and makes it the Worksheet that later element exports
 * write to.
 */
namespace Eden.Src.Utils.Export {
    public class SpreadsheetNewTabExport : SpreadsheetElementExport {

        public SpreadsheetNewTabExport(SpreadsheetGenerator generator, SpreadsheetElement element) :
            base(generator, element) {
        }

        public override void Export() {
            Worksheet = Workbook.Worksheets.Create(element.Parameter);
        }
    }
}

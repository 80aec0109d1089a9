/*
 * Renames the last worksheet in the workbook's collection to Parameter, whichever sheet is
 * currently set as Worksheet.
 */
namespace Eden.Src.Utils.Export
{
    public class SpreadsheetRenameTabExport : SpreadsheetElementExport {

        public SpreadsheetRenameTabExport(SpreadsheetGenerator generator, SpreadsheetElement element) :
            base(generator, element) {
        }

        public override void Export() {
            Workbook.Worksheets[Workbook.Worksheets.Count - 1].Name = element.Parameter;
        }

    }
}

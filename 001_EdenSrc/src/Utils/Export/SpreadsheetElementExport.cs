/*
 * Turns stored spreadsheet elements into export objects and gives them shared access to one
 * generator. The factory picks a concrete export class from the element's Function. The abstract
 * base exposes the generator's workbook, active worksheet, styles and row/column cursor as
 * read-through properties. As a result, anything one export changes, such as the current sheet or
 * cursor position, is seen by every export that runs after it.
 */
using System;
using QualaTro.Algor;
using Syncfusion.XlsIO;

namespace Eden.Src.Utils.Export
{
    public static class SpreadsheetElementExportFactory
    {
        /// <summary>
        /// A Function value with no matching case throws IndexOutOfRangeException.
        /// </summary>
        public static SpreadsheetElementExport Create(SpreadsheetGenerator generator, SpreadsheetElement element)
        {
            switch (element.Function)
            {
                case SpreadSheetFunction.PlainElement:
                    return new SpreadsheetPlainElementExport(generator, element);
                case SpreadSheetFunction.NewTab:
                    return new SpreadsheetNewTabExport(generator, element);
                case SpreadSheetFunction.RenameTab:
                    return new SpreadsheetRenameTabExport(generator, element);
                case SpreadSheetFunction.Select:
                    return new SpreadsheetSelectExport(generator, element);
                case SpreadSheetFunction.RowHeight:
                    return new SpreadsheetRowHeightExport(generator, element);
                case SpreadSheetFunction.ColumnWidth:
                    return new SpreadsheetColumnWidthExport(generator, element);
                case SpreadSheetFunction.Formula:
                    return new SpreadsheetFormulaExport(generator, element);
                case SpreadSheetFunction.Border:
                    return new SpreadsheetBorderExport(generator, element);
                case SpreadSheetFunction.MoveCursor:
                    return new SpreadsheetMoveCursorExport(generator, element);
                case SpreadSheetFunction.ApplyStyle:
                    return new SpreadsheetApplyStyleExport(generator, element);
                default:
                    throw new IndexOutOfRangeException();
            }
        }
    }

    public abstract class SpreadsheetElementExport
    {
        /// <summary>
        /// Shared with every other export built for the same generator, and it holds the state that
        /// all of them read and change.
        /// </summary>
        protected SpreadsheetGenerator generator;
        protected SpreadsheetElement element;

        protected SpreadsheetStylesManager Styles
        {
            get{return generator.Styles;}
        }

        protected IWorkbook Workbook
        {
            get { return generator.Workbook; }
        }

        /// <summary>
        /// Setting this replaces the generator's active sheet, which redirects every later export
        /// to that sheet.
        /// </summary>
        protected IWorksheet Worksheet
        {
            get { return generator.Worksheet; }
            set { generator.Worksheet = value; }
        }

        protected int CurrentRow
        {
            get { return generator.CurrentRow; }
            set { generator.CurrentRow = value; }
        }

        protected int CurrentColumn
        {
            get { return generator.CurrentColumn; }
            set { generator.CurrentColumn = value; }
        }

        public SpreadsheetElementExport(SpreadsheetGenerator generator, SpreadsheetElement element)
        {
            this.generator = generator;
            this.element = element;
        }

        /// <summary>
        /// Replaces the text "ROW" and "COL" with the current cursor position. With row 5 and
        /// column 3, "AROW:BROW" becomes "A5:B5". The result is written back into the element, so a
        /// later call on the same element finds no placeholders left to replace.
        /// </summary>
        public virtual void Export()
        {
            element.Range = element.Range.Replace("ROW", CurrentRow.ToString());
            element.Range = element.Range.Replace("COL", CurrentColumn.ToString());
            element.Parameter = element.Parameter.Replace("ROW", CurrentRow.ToString());
            element.Parameter = element.Parameter.Replace("COL", CurrentColumn.ToString());
        }
    }
}

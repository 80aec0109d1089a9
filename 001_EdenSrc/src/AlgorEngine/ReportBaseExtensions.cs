/*
 * Converts report layout objects from QualaTro.Algor into their Eden.Src.Algors counterparts. The
 * ReportBase overload copies page setup and then converts each row, and each row conversion
 * converts its two borders and every column through the overloads below it, so one call walks the
 * whole tree. Enums cross over by numeric cast, so their member values must match between the two
 * libraries. Plain values such as colors and fonts are assigned directly.
 */
using Eden.Src.Algors;
using QualaTro.Algor;
using System.Linq;

namespace Eden.Src.AlgorEngine
{
    public static class ReportBaseExtensions
    {
        /// <summary>
        /// The name fills both Report constructor arguments, and Tray is carried into Podajnik.
        /// </summary>
        public static Report Adapt(this ReportBase reportBase, string name)
        {
            var report = new Report(name, name)
            {
                BottomMargin = reportBase.BottomMargin,
                ColumnScale = reportBase.ColumnScale,
                ColumnsPerPage = reportBase.ColumnsPerPage,
                CopiesCount = reportBase.CopiesCount,
                FooterLineCount = reportBase.FooterLineCount,
                HeaderLineCount = reportBase.HeaderLineCount,
                HeaderNotColumnLineCount = reportBase.HeaderNotColumnLineCount,
                LeftMargin = reportBase.LeftMargin,
                PageOrientationVertical = reportBase.PageOrientationVertical,
                Podajnik = reportBase.Tray,
                RightMargin = reportBase.RightMargin,
                RowScale = reportBase.RowScale,
                RowsPerPage = reportBase.RowsPerPage,
                TopMargin = reportBase.TopMargin,
            };

            // Rows are written by key through the indexer, so an entry the new Report already
            // holds under the same key is replaced.
            foreach(var rowKv in reportBase.Rows)
            {
                report.Rows[rowKv.Key] = rowKv.Value.Adapt();
            }
            
            return report;
        }

        public static Eden.Src.Algors.RowFormat Adapt(this QualaTro.Algor.RowFormat rowFormat)
        {
            // Both borders and Columns must be non-null, since each is converted rather than
            // passed through; column keys are kept as they are.
            return new Eden.Src.Algors.RowFormat()
            {
                BottomBorder = rowFormat.BottomBorder.Adapt(),
                BottomPadding = rowFormat.BottomPadding,
                Color = rowFormat.Color,
                Columns = rowFormat.Columns.ToDictionary(x => x.Key, x => x.Value.Adapt()),
                EjectNewPageAfter = rowFormat.EjectNewPageAfter,
                Font = rowFormat.Font,
                Graphics = rowFormat.Graphics,
                GraphicsType= (Eden.Src.Algors.ReportGraphicsType)rowFormat.GraphicsType,
                RowBorder = (Eden.Src.Algors.RowBorder)rowFormat.RowBorder,
                RowIdent = rowFormat.RowIdent,
                SeparatorBeforeFirstColumn = rowFormat.SeparatorBeforeFirstColumn,
                TopBorder = rowFormat.TopBorder.Adapt(),
                TopPadding = rowFormat.TopPadding,
            };
        }

        /// <summary>
        /// A field-for-field copy, with no values changed or checked.
        /// </summary>
        public static Eden.Src.Algors.BorderParams Adapt(this QualaTro.Algor.BorderParams borderParams)
        {
            return new Eden.Src.Algors.BorderParams()
            {
                BorderFromColumn = borderParams.BorderFromColumn,
                BorderHeight = borderParams.BorderHeight,
                BorderToColumn = borderParams.BorderToColumn,
                Color = borderParams.Color,
                RowPadding = borderParams.RowPadding,
                WzorzecLinii = borderParams.WzorzecLinii,
            };
        }

        /// <summary>
        /// The Alignment cast keeps the number, so the source values must use the
        /// DataGridViewContentAlignment values, for example 16 arrives as MiddleLeft.
        /// </summary>
        public static Eden.Src.Algors.ColumnFormat Adapt(this QualaTro.Algor.ColumnFormat columnFormat)
        {
            return new Eden.Src.Algors.ColumnFormat()
            {
                Alignment = (System.Windows.Forms.DataGridViewContentAlignment)columnFormat.Alignment,
                Angle = columnFormat.Angle,
                BackgroundColor = columnFormat.BackgroundColor,
                Color = columnFormat.Color,
                ColorValueBelowZero = columnFormat.ColorValueBelowZero,
                Font = columnFormat.Font,
                Mask = columnFormat.Mask,
                Separator = columnFormat.Separator,
            };
        }
    }
}

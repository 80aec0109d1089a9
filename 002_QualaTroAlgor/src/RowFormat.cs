/*
 * Holds one row's format: its border kind and two border settings, padding, indent, page-break
 * flag, font, color, optional graphics and its columns.
 */
using System.Collections.Generic;
using System.Drawing;

namespace QualaTro.Algor
{
    public class RowFormat
    {
        #region Constructor

        public RowFormat()
        {
            // A new row has a separator before its first column, no border and no columns.
            SeparatorBeforeFirstColumn = true;
            RowBorder = RowBorder.Brak;
            TopBorder = new BorderParams();
            BottomBorder = new BorderParams();
            Columns = new Dictionary<byte, ColumnFormat>();
        }

        #endregion

        #region Properties

        public RowBorder RowBorder { get; set; }

        public BorderParams TopBorder { get; set; }

        public BorderParams BottomBorder { get; set; }

        /// <summary>
        /// The keys are the order numbers that ReportBase.Rtf assigns from the current column
        /// count.
        /// </summary>
        public Dictionary<byte, ColumnFormat> Columns { get; set; }

        public Font Font { get; set; }

        public Color Color { get; set; }

        public bool SeparatorBeforeFirstColumn { get; set; }

        public bool EjectNewPageAfter { get; set; }

        public object Graphics { get; set; }

        public ReportGraphicsType GraphicsType { get; set; }

        public int RowIdent { get; set; }

        public int TopPadding { get; set; }

        public int BottomPadding { get; set; }

        #endregion
    }
}

/*
 * Holds a border definition read from a data row: its line style, its colour and which border set
 * to draw. The colour text is parsed by SpreadsheetHelper.GetColor.
 */
using System.Data;
using System.Drawing;
using Syncfusion.XlsIO;

namespace Eden.Src.Utils.Export
{
    public class SpreadsheetBorder
    {
        public ExcelLineStyle Style { get; private set; }
        public Color Color { get; private set; }
        public ExcelBorderType Type { get; private set; }

        /// <summary>
        /// Each column is cast directly, so a DBNull or a value of a different type throws an
        /// InvalidCastException.
        /// </summary>
        public static SpreadsheetBorder FromIDataReader(IDataReader reader)
        {
            return new SpreadsheetBorder
            {
                Style = (ExcelLineStyle)reader["border_style"],
                Color = SpreadsheetHelper.GetColor((string)reader["border_color"]),
                Type = (ExcelBorderType)reader["border_type"]
            };
        }
    }
}

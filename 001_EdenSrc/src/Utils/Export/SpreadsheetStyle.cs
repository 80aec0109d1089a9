/*
 * Holds one cell style as stored in a raporty_style row: alignment, rotation, font, border,
 * background colour and number format. FromIDataReader reads the reader's current row by column
 * name, unboxing integer columns straight into XlsIO enums and turning colour strings into colours
 * through SpreadsheetHelper.GetColor. SpreadsheetStylesManager copies these values into workbook
 * styles.
 */
using Syncfusion.XlsIO;
using System.Data;
using System.Drawing;

namespace Eden.Src.Utils.Export
{
    public class SpreadsheetStyle
    {
        public long Id { get; private set; }

        public string Name { get; private set; }

        public ExcelHAlign HorizontalAlignment { get; private set; }
        public ExcelVAlign VerticalAlignment { get; private set; }
        public int Rotation { get; private set; }

        public string FontName { get; private set; }
        public Color FontColor { get; private set; }
        public int FontSize { get; private set; }
        public ExcelFontEffects FontEffect { get; private set; }
        public ExcelUnderline Underline { get; private set; }
        public bool Bold { get; private set; }
        public bool Italic { get; private set; }

        public SpreadsheetBorder Border { get; private set; }
        public Color BackColor { get; private set; }

        public string NumberFormat { get; private set; }
        public ExcelFormat Format { get; private set; }

        /// <summary>
        /// The reader must already be on a row and hold every named column plus those
        /// SpreadsheetBorder reads. The direct casts need exact types (bigint id, int rotation and
        /// size, bool flags), so a NULL or differently typed column throws InvalidCastException.
        /// </summary>
        public static SpreadsheetStyle FromIDataReader(IDataReader reader)
        {
            return new SpreadsheetStyle
            {
                Id = (long)reader["id"],
                Name = (string)reader["name"],

                HorizontalAlignment = (ExcelHAlign)reader["halignment"],
                VerticalAlignment = (ExcelVAlign)reader["valignment"],
                Rotation = (int)reader["rotation"],

                FontName = (string)reader["font_name"],
                FontColor = SpreadsheetHelper.GetColor((string)reader["font_color"]),
                FontSize = (int)reader["font_size"],
                FontEffect = (ExcelFontEffects)reader["font_effect"],
                Underline = (ExcelUnderline)reader["underline"],
                Bold = (bool)reader["bold"],
                Italic = (bool)reader["italic"],

                Border = SpreadsheetBorder.FromIDataReader(reader),
                BackColor = SpreadsheetHelper.GetColor((string)reader["back_color"]),

                NumberFormat = (string)reader["number_format"],
                Format = (ExcelFormat)reader["format"],
            };
        }
    }
}

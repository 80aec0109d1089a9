/*
 * Caches SpreadsheetStyle objects by id for one workbook and registers them in it.
 * AddStyleToWorkbook copies a style's settings into a new workbook style named style-{id} and
 * caches it. The indexer returns cached styles and, on a miss, loads the row from raporty_style
 * and caches it without adding it to the workbook.
 */
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Interfaces;
using System.Collections.Generic;
using System.Data;
using Eden.Src.Sql;

namespace Eden.Src.Utils.Export
{
    public class SpreadsheetStylesManager
    {
        private readonly IWorkbook workbook;
        private readonly Dictionary<long, SpreadsheetStyle> styles = new Dictionary<long, SpreadsheetStyle>();

        public SpreadsheetStylesManager(IWorkbook workbook)
        {
            this.workbook = workbook;
        }

        /// <summary>
        /// On a miss, the row is loaded and cached; an id with no row fails while reading its
        /// columns.
        /// </summary>
        public SpreadsheetStyle this[long id]
        {
            get
            {
                if (styles.TryGetValue(id, out var val))
                    return val;

                LoadStyle(id);
                return styles[id];
            }
            set
            {
                // Stored under value.Id, not the index given, so this[5] = a style with Id 7 fills
                // slot 7.
                styles[value.Id] = value;
            }
        }

        /// <summary>
        /// Add cannot collide here because LoadStyle runs only after TryGetValue missed.
        /// </summary>
        private void LoadStyle(long id)
        {
            var sql = $@"
                SELECT id, name, back_color, bold, italic, halignment, valignment,
                    rotation, underline, border_style, border_color, border_type,
                    font_name, font_color, font_size, font_effect, number_format, format
                FROM raporty_style
                WHERE id = {id}";

            using (IDbCommand command = DbFactory.GetCommand(sql))
            using (IDataReader reader = command.ExecuteReader())
            {
                reader.Read();
                var style = SpreadsheetStyle.FromIDataReader(reader);
                styles.Add(id, style);
            }
        }

        public void AddStyleToWorkbook(SpreadsheetStyle style)
        {
            // The name comes from the database id, so style 12 becomes "style-12".
            IStyle style2 = workbook.Styles.Add($"style-{style.Id}");

            // BeginUpdate and EndUpdate group the property changes into one update of the style.
            style2.BeginUpdate();
            style2.Font.Bold = style.Bold;
            style2.Font.Italic = style.Italic;

            style2.HorizontalAlignment = style.HorizontalAlignment;
            style2.VerticalAlignment = style.VerticalAlignment;
            style2.Rotation = style.Rotation;

            style2.Font.FontName = style.FontName;
            style2.Font.RGBColor = style.FontColor;
            style2.Font.Size = style.FontSize;
            style2.Font.Underline = style.Underline;
            // FontEffect holds one value, so at most one of strikethrough, subscript and
            // superscript is set.
            style2.Font.Strikethrough = style.FontEffect == ExcelFontEffects.Strikethrough;
            style2.Font.Subscript = style.FontEffect == ExcelFontEffects.Subscript;
            style2.Font.Superscript = style.FontEffect == ExcelFontEffects.Superscript;
            style2.Color = style.BackColor;

            // An empty format leaves the workbook style's default number format.
            if (!string.IsNullOrEmpty(style.NumberFormat))
                style2.NumberFormat = style.NumberFormat;

            // Each border edge returned for the border type gets the same colour and line style.
            var dir = SpreadsheetHelper.GetBorders(style.Border.Type);

            foreach (ExcelBordersIndex index in dir)
            {
                style2.Borders[index].ColorRGB = style.Border.Color;
                style2.Borders[index].LineStyle = style.Border.Style;
            }

            style2.EndUpdate();

            this[style.Id] = style;
        }
    }
}

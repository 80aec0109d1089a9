/*
 * Copies one stored style's font, alignment, rotation and fill settings onto the cell style of the
 * element's worksheet range after the base export step. The style is looked up in Styles by the
 * element's SpreadsheetStyleId.
 */
using System;

using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Interfaces;

namespace Eden.Src.Utils.Export {
    public class SpreadsheetApplyStyleExport : SpreadsheetElementExport {

        public SpreadsheetApplyStyleExport(SpreadsheetGenerator generator, SpreadsheetElement element) :
            base(generator, element) {
        }


        public override void Export() {
            base.Export();
            var spreadsheetStyle = Styles[element.SpreadsheetStyleId];
            var style = Worksheet.Range[element.Range].CellStyle;
            // All property writes sit between BeginUpdate and EndUpdate so they are applied to the
            // range together.
            style.BeginUpdate();
            style.Font.Bold = spreadsheetStyle.Bold;
            style.Font.Italic = spreadsheetStyle.Italic;
            style.HorizontalAlignment = spreadsheetStyle.HorizontalAlignment;
            style.VerticalAlignment = spreadsheetStyle.VerticalAlignment;
            style.Rotation = spreadsheetStyle.Rotation;
            style.Font.FontName = spreadsheetStyle.FontName;
            style.Font.RGBColor = spreadsheetStyle.FontColor;
            style.Font.Size = spreadsheetStyle.FontSize;
            style.Font.Underline = spreadsheetStyle.Underline;
            // FontEffect holds a single value, so at most one of strikethrough, subscript and
            // superscript ends up true.
            style.Font.Strikethrough = spreadsheetStyle.FontEffect == ExcelFontEffects.Strikethrough;
            style.Font.Subscript = spreadsheetStyle.FontEffect == ExcelFontEffects.Subscript;
            style.Font.Superscript = spreadsheetStyle.FontEffect == ExcelFontEffects.Superscript;
            style.Color = spreadsheetStyle.BackColor;
            style.EndUpdate();
        }

    }


}

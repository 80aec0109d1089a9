/*
 * Writes one worksheet part, xl/worksheets/sheet{n}.xml, as raw XML text through a StreamWriter,
 * so rows are written out as they arrive. The first Fill buffers up to 100 data rows to measure
 * column widths. It then writes column settings and a header block: report number and name, report
 * date, filled-in parameters and column names. The buffered rows follow, and later rows are
 * written straight out. Each data row starts with a running number from the owning SpreadsheetML's
 * Lp counter. Close ends the document and must come once, after the last Fill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Eden.Src.Utils.Controller;

namespace Eden.Src.Utils.Export
{
    public class WorkSheet
    {
        private readonly SpreadsheetML spreadsheet;

        private readonly StreamWriter writer;
        private int rowCount;
        private int colCount;
        private int paramsCount;

        /// <summary>
        /// Excel's maximum number of rows in a worksheet.
        /// </summary>
        private const int maxRow = 1048576;
        /// <summary>
        /// Widths in characters, measured only from the sampled first rows.
        /// </summary>
        private List<int> columnWidths;
        private bool first = true;

        /// <summary>
        /// Only the XML declaration and root element are written here; sheetData is opened later by
        /// FillSchemaOnly.
        /// </summary>
        public WorkSheet(SpreadsheetML spreadsheet, string directory, int number)
        {
            this.spreadsheet = spreadsheet;
            string file = Path.Combine(directory, $"xl\\worksheets\\sheet{number}.xml");

            Directory.CreateDirectory(Path.GetDirectoryName(file));
            writer = new StreamWriter(file);

            writer.Write(@"<?xml version=""1.0"" encoding=""UTF-8""?><worksheet xmlns=""http://schemas.openxmlformats.org/spreadsheetml/2006/main"">");
        }

        /// <summary>
        /// rowCount also counts header rows, so the limit covers the whole sheet. When a row brings
        /// rowCount to maxRow, that row is still written and Fill returns false, leaving the rest
        /// of the reader unread. For example, at rowCount 1048575 the next row becomes row 1048576
        /// and Fill stops.
        /// </summary>
        public bool Fill(IDataReader dr)
        {
            if (first)
            {
                AddFirst(dr);
                first = false;
            }

            while (dr.Read())
            {
                if (rowCount + 1 == maxRow)
                {
                    rowCount++;
                    AddRow(dr, new StringBuilder(), true);
                    return false;
                }

                rowCount++;
                AddRow(dr, new StringBuilder(), true);
            }

            return true;
        }
        /// <summary>
        /// Used alone for an empty result: no cols element is written, and only the info, parameter
        /// and column-name rows appear.
        /// </summary>
        public void FillSchemaOnly(IDataReader dr)
        {
            writer.Write("<sheetData>");
            AddHeader(dr);
        }

        /// <summary>
        /// The worksheet schema puts cols before sheetData, so widths must be known before any row
        /// is written; this is why the first rows are buffered.
        /// </summary>
        private void AddFirst(IDataReader dr)
        {
            columnWidths = new List<int>(dr.FieldCount);
            columnWidths.AddRange(Enumerable.Repeat(0, dr.FieldCount));

            var builder = new StringBuilder();

            // rowCount is checked before Read, so no 101st row is read and then lost.
            while (rowCount < 100 && dr.Read())
            {
                rowCount++;
                AddRow(dr, builder, false);
            }
            AddSettings();
            FillSchemaOnly(dr);
            writer.Write(builder.ToString());
        }

        private void AddSettings()
        {
            writer.Write("<sheetFormatPr defaultRowHeight=\"15\"/>");
            // The first column holds the running number and has a fixed width of 8; data columns
            // start at index 2.
            writer.Write(@"<cols><col customWidth=""1"" width=""8"" min=""1"" max=""1""/>");

            for (int i = 0; i < columnWidths.Count; i++)
            {
                // Width is 1.5 times the longest sampled text, kept between 7 and 70: 10
                // characters give 15, 2 give 7, and 60 give 70.
                var length = Math.Min(Math.Max(columnWidths[i] * 1.5, 7), 70);
                writer.Write($@"<col customWidth=""1"" width=""{length.ToString(CultureInfo.InvariantCulture)}"" min=""{i + 2}"" max=""{i + 2}"" />");
            }

            writer.Write("</cols>");
        }

        /// <summary>
        /// Dates before this cannot be stored as OLE Automation dates, so they are written as text.
        /// </summary>
        private static DateTime minDate = new DateTime(100, 1, 1);
        /// <summary>
        /// With flush false, the row goes into the shared buffer and widths are measured; with
        /// flush true, it is written at once and widths are left alone.
        /// </summary>
        private void AddRow(IDataReader dr, StringBuilder builder, bool flush)
        {
            // The counter lives on the SpreadsheetML, so numbering carries on across sheets.
            builder.Append($@"<row><c t=""n"" s=""4""><v>{++spreadsheet.Lp}</v></c>");
            for (int i = 0; i < dr.FieldCount; i++)
            {
                object val = dr[i];
                if (val is decimal)
                {
                    // At least two decimals, with zeros beyond them dropped: 3.5 gives "3.50",
                    // 1.2345 gives "1.2345".
                    string str = ((decimal)val).ToString("0.00##############", CultureInfo.InvariantCulture);
                    int numScale = str.Contains(".") ? str.Substring(str.IndexOf(".") + 1).Length : 0;
                    // The style index is 5 plus the scale: 1.2345 in a column of scale 2 has scale
                    // 4 and style 9.
                    numScale = Math.Max(numScale, spreadsheet.NumericScales[i]);
                    builder.Append($@"<c t=""n"" s=""{5 + numScale}""><v>{str}</v></c>");


                    if (!flush)
                    {
                        columnWidths[i] = Math.Max(columnWidths[i], str.Length);
                    }
                }
                else if (val is short || val is int || val is long)
                {
                    builder.Append($"<c t=\"n\" s=\"4\"><v>{val}</v></c>");
                    if (!flush)
                    {
                        columnWidths[i] = Math.Max(columnWidths[i], val.ToString().Length);
                    }
                }
                else if (val is DateTime)
                {
                    if (!flush)
                    {
                        // Ten characters fit the yyyy-MM-dd shape.
                        columnWidths[i] = 10;
                    }
                    if (((DateTime)val) < minDate)
                    {
                        builder.Append($"<c t=\"inlineStr\"><is><t>{((DateTime)val):yyyy-MM-dd}</t></is></c>");
                    }
                    else
                    {
                        // Style 1 plus the OLE Automation serial number of the date.
                        builder.Append("<c s=\"1\">" +
                        $"<v>{((DateTime)val).ToOADate().ToString(CultureInfo.InvariantCulture)}</v>" +
                        "</c>");
                    }
                }
                else if (val is bool)
                {
                    string strVal = (bool)val ? "1" : "0";
                    builder.Append($"<c t=\"s\"><v>{strVal}</v></c>");
                    if (!flush)
                    {
                        columnWidths[i] = 3;
                    }
                }
                else
                {
                    // Everything else, DBNull included (its text is empty), becomes an XML-escaped
                    // inline string with style 3.
                    builder.Append("<c t=\"inlineStr\" s=\"3\">" +
                        $"<is><t>{val.ToString().ToXml()}</t></is>" +
                        "</c>");
                    if (!flush)
                    {
                        columnWidths[i] = Math.Max(columnWidths[i], val.ToString().Length);
                    }
                }
            }
            builder.Append("</row>");

            if (flush)
                writer.Write(builder.ToString());
        }

        /// <summary>
        /// Adds 3 to rowCount for the two info rows and the column-name row, plus one for each
        /// parameter row shown. A parameter appears only if both its name and value are non-empty.
        /// colCount adds one for the numbering column.
        /// </summary>
        private void AddHeader(IDataReader dr)
        {
            rowCount += 3;
            colCount = dr.FieldCount + 1;

            ControlPanelController ctrl = spreadsheet.Panel.ControlPanelController;
            string lp = ctrl.GetCellValue("lporz").ToString();
            string name = ctrl.GetCellValue("nazwa").ToString();
            string opis = ctrl.GetCellValue("opis").ToString();

            string first = $"<row><c t=\"inlineStr\"><is><t>Lp. = {lp.ToXml()}</t></is></c><c><v></v></c><c t=\"inlineStr\"><is><t>{name.ToXml()}({opis.ToXml()})</t></is></c></row>";
            string date = $"<row><c t=\"inlineStr\"><is><t>Data raportu</t></is></c><c><v></v></c><c t=\"inlineStr\"><is><t>{DateTime.Now:yyyy-MM-dd HH:mm:ss}</t></is></c></row>";

            writer.Write(first);
            writer.Write(date);

            var sb = new StringBuilder(string.Empty);
            for (int i = 1; i <= 9; i++)
            {
                string param_name = ctrl.GetCellValue($"name_par{i}").ToString();
                string param = ctrl.GetCellValue($"par{i}").ToString();
                if (!string.IsNullOrEmpty(param_name) && !string.IsNullOrEmpty(param))
                {
                    sb.Append($"<row><c t=\"inlineStr\"><is><t>{param_name.ToXml()}</t></is></c><c><v></v></c><c t=\"inlineStr\"><is><t>{param.ToXml()}</t></is></c></row>");
                    rowCount++;
                    paramsCount++;
                }
            }

            writer.Write(sb.ToString());

            var builder = new StringBuilder("<row><c t=\"inlineStr\" s=\"2\"><is><t>Lp.</t></is></c>");
            for (int i = 0; i < dr.FieldCount; i++)
            {
                builder.Append($"<c t=\"inlineStr\" s=\"2\"><is><t>{dr.GetName(i).ToXml()}</t></is></c>");
            }
            builder.Append("</row>");

            writer.Write(builder.ToString());
        }

        public void Close()
        {
            // The filter starts at the column-name row: rows 1 and 2 hold info and the parameter
            // rows follow, so with 2 parameters the names are in row 3+2=5. The same range is
            // exempt from the number-stored-as-text warning.
            var filterRange = $"A{3 + paramsCount}:{ExcelHelper.GetExcelColumnName(colCount)}{rowCount}";
            writer.Write($@"</sheetData><autoFilter ref=""{filterRange}""/>" +
                         $@"<ignoredErrors><ignoredError sqref=""{filterRange}"" numberStoredAsText=""1""/></ignoredErrors></worksheet>");

            // Disposing flushes and closes the file; no write may follow.
            writer.Dispose();
        }
    }
}

/*
 * Writes a spooled text report into a one-sheet spreadsheet, saves it as a temporary .xlsx and
 * opens it. Export walks every spooled line, looks up each line's row format by key in the first
 * format report, and writes one cell per value, left to right. Cell styles are built from each
 * column's format and reused by name. Uppercase "P" keys followed by the same key in lowercase are
 * merged into one row, with the values joined by line breaks. Dispose must be called to release
 * the engine that owns the workbook.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Algors;
using Eden.Src.MyGraphics;
using Syncfusion.XlsIO;

namespace Eden.Src.Utils.Export
{
    public class GraphicsExcelExport : IDisposable
    {
        private readonly ReportSpooler report;
        /// <summary>
        /// Owns the workbook and worksheet below; disposing it in Dispose ends their use.
        /// </summary>
        private readonly ExcelEngine engine;
        private readonly IWorkbook workbook;
        private readonly IWorksheet worksheet;

        /// <summary>
        /// Creates one workbook with a single worksheet, which every later call writes to.
        /// </summary>
        public GraphicsExcelExport(ReportSpooler report)
        {
            this.report = report;
            engine = new ExcelEngine();
            IApplication excel = engine.Excel;
            excel.DefaultVersion = ExcelVersion.Excel2013;
            workbook = excel.Workbooks.Create(1);
            worksheet = workbook.Worksheets[0];
        }

        public void Export()
        {
            // Row keys are resolved only against the first format report, while SetWorksheetWidths
            // looks at all of them.
            var firstFormatReportName = report.FormatReports.Keys.First();
            SetWorksheetWidths();
            var rowExcelNumber = 1;
            var colExcelNumber = 1;
            var prevRow = "";
            
            foreach(var printLines in report.Spooler.Values)
                foreach (var l in printLines)
                {
                    // parts[1] is the row key and parts[2] onward are the column values, so a line
                    // needs at least two ';'-separated fields.
                    var parts = l.Split(';');
                    if (parts[1].ToLower().StartsWith("p"))
                    {
                        // A lowercase key that matches the last uppercase key, for example "p10"
                        // after "P10", steps back one row so that its values are appended to that
                        // row. The increment at the end of the loop then restores the row number.
                        if(parts[1].StartsWith("p") && prevRow.ToLower() == parts[1])
                            rowExcelNumber--;
                        else
                            prevRow = "";
                        colExcelNumber = 1;
                        for (int i = 2; i < parts.Length; i++)
                        {
                            // The key match is exact and case-sensitive, and First throws if no
                            // row has this key.
                            var row = report.FormatReports[firstFormatReportName].Rows.First(r => r.Key == parts[1]).Value;
                            // Writing stops at the first column index that has no format, so
                            // values beyond the defined columns are dropped.
                            if (!row.Columns.ContainsKey((byte)(i - 2)))
                                break;

                            var column = row.Columns[(byte)(i - 2)];
                            if (column == null)
                                break;

                            var cell = ExcelHelper.GetExcelCell(rowExcelNumber, colExcelNumber);
                            if (parts[1].StartsWith("p") && prevRow.ToLower() == parts[1])
                            {
                                // An empty continuation value leaves the existing cell as it is
                                // and just moves to the next column.
                                if (parts[i].Length == 0)
                                {
                                    colExcelNumber++;
                                    continue;
                                }
                                var val = worksheet.GetValueRowCol(rowExcelNumber, colExcelNumber).ToString();
                                val = val + Environment.NewLine + parts[i];
                                worksheet.SetValueRowCol(val, rowExcelNumber, colExcelNumber);
                                SetValue(cell, val, column.Mask);
                            }
                            else
                            {
                                // The style name "key|columnIndex" lets every line with the same
                                // key reuse the style created for it the first time.
                                SetStyle(cell, column, String.Format("{0}|{1}", parts[1], i-2));
                                SetValue(cell, parts[i], column.Mask);
                            }
                            
                            colExcelNumber++;
                        }
                        // Only keys starting with uppercase "P" become merge targets. Lowercase
                        // lines keep prevRow unchanged, so several continuation lines can append
                        // to the same row.
                        if (parts[1].StartsWith("P"))
                            prevRow = parts[1];
                    }
                    else
                        prevRow = "";
                    // Lines keyed p41 or p42 do not advance the row, so the next p line is written
                    // on the same spreadsheet row.
                    if (parts[1].ToLower().StartsWith("p") && 
                        parts[1].ToLower() != "p41" && 
                        parts[1].ToLower() != "p42")
                        rowExcelNumber++;
                }

            // A random file name in the temp folder keeps repeated exports from overwriting each
            // other. The path is then passed to Process.Start to open the file.
            var savePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            workbook.SaveAs(savePath);
            System.Diagnostics.Process.Start(savePath);
        }

        private void SetValue(string cell, string value, string mask)
        {
            var excelCell = worksheet.Range[cell];
            double d;
            // Only columns whose mask starts with "{" are stored as numbers, and only if the value
            // parses as a double under the current culture. Everything else is stored as wrapped
            // text.
            if (mask.StartsWith("{") && double.TryParse(value, out d))
            {
                excelCell.Number = d;
            }
            else
            {
                excelCell.Text = value;
                excelCell.WrapText = true;
            }
        }

        private void SetWorksheetWidths()
        {
            // Measures the mask text of each column in its own font, in pixels, for rows whose key
            // ends in "00" and does not start with "x".
            var rows = new List<List<int>>();
            foreach(var rep in report.FormatReports.Values)
                foreach (var r in rep.Rows.Where(r => !r.Key.ToLower().StartsWith("x") && r.Key.EndsWith("00")))
                {
                    var list = new List<int>();
                    foreach (var c in r.Value.Columns)
                    {
                        var width = TextRenderer.MeasureText(c.Value.Mask, c.Value.Font).Width;
                        list.Add(width);
                    }
                    rows.Add(list);
                }

            var colNumber = 0;
            // Only the first measured row sets the widths, so at least one qualifying row must
            // exist. Integer division by 7 turns pixels into width units, for example 150 px gives
            // 21.
            foreach (var colWidth in rows[0])
                worksheet.SetColumnWidth(++colNumber, (double)(colWidth / 7));
        }

        private void SetStyle(string cell, ColumnFormat column, string styleName)
        {
            // A style that already exists is applied by name without being rebuilt, so changes to
            // a column's format after the first use are not picked up.
            if (workbook.Styles.Contains(styleName))
            {
                worksheet.Range[cell].CellStyleName = styleName;
                return;
            }
            var cellStyle = workbook.Styles.Add(styleName);
            if (column.Mask.StartsWith("{"))
            {
                // "{0.00}" becomes the number format "0.00".
                var maskStyle = column.Mask.Trim(new[] { '{', '}' });
                cellStyle.NumberFormat = maskStyle;
            }
            if(column.Mask.StartsWith("Y"))
                cellStyle.WrapText = true;
            SetAlignment(column, cellStyle);
            cellStyle.Font.RGBColor = column.Color;
            cellStyle.Font.Bold = column.Font.Bold;
            worksheet.Range[cell].CellStyle = cellStyle;
        }

        private void SetAlignment(ColumnFormat column, IStyle cellStyle)
        {
            // The nine grid alignments are split into a horizontal part and a vertical part. Any
            // other value leaves the style's default alignment unchanged.
            switch (column.Alignment)
            {
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                    cellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
                    break;
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    cellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                    break;
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    cellStyle.HorizontalAlignment = ExcelHAlign.HAlignRight;
                    break;
            }

            switch (column.Alignment)
            {
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.TopRight:
                    cellStyle.VerticalAlignment = ExcelVAlign.VAlignTop;
                    break;
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.MiddleRight:
                    cellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
                    break;
                case DataGridViewContentAlignment.BottomLeft:
                case DataGridViewContentAlignment.BottomCenter:
                case DataGridViewContentAlignment.BottomRight:
                    cellStyle.VerticalAlignment = ExcelVAlign.VAlignBottom;
                    break;
            }
        }

        public void Dispose()
        {
            engine.Dispose();
        }
    }
}

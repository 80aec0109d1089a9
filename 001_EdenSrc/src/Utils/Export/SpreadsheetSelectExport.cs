/*
 * Fills a worksheet block from a database query. Export passes the element's Parameter to the
 * generator's OnSelectNeeded as the select text, so handlers can replace the query and its
 * parameters, and then runs the query through ReportExport. ReportExport's Export event hands a
 * data reader to Export_Export. That method writes an optional header row and one styled row per
 * record, starting at the element's Range cell, and then moves CurrentRow and CurrentColumn past
 * the block.
 */
using System;
using System.Data;
using System.Linq;
using QualaTro.Algor.Utils;

using Syncfusion.XlsIO;

namespace Eden.Src.Utils.Export {
    public class SpreadsheetSelectExport : SpreadsheetElementExport {

        public SpreadsheetSelectExport(SpreadsheetGenerator generator, SpreadsheetElement element) :
            base(generator, element) {
        }

        public override void Export() {
            base.Export();
            SpreadsheetSelectArgs args = new SpreadsheetSelectArgs(element.Id) { Select = element.Parameter };
            generator.OnSelectNeeded(args);
            using (var reportExport = new ReportExport()) {
                reportExport.Build(generator.Panel, args.Select, args.Parameters);
                reportExport.Export += Export_Export;
                reportExport.StartExport(null);
            }
        }

        private void Export_Export(object exporter, IDataReader dr, int numberOfExports) {
            // Range is a single A1-style cell: "AB12" gives the column letters "AB", firstRow 12
            // and column value 1*26 + 2 = 28.
            int digitIndex = element.Range.IndexOfAny("0123456789".ToCharArray());
            string columnLetters = element.Range.Substring(0, digitIndex);
            int firstRow = int.Parse(element.Range.Substring(digitIndex));
            int value = columnLetters.ToCharArray().Select(c => c - 'A' + 1).Reverse()
                        .Select((v, i) => v * (int)Math.Pow(26, i)).Sum();
            // Each later export call starts 10000 rows lower, so with firstRow 12, call 2 starts
            // at row 10012.
            int row = firstRow + (numberOfExports - 1) * 10000;

            // An optional id_raporty_style column is not written out. On each record its value
            // selects the "style-{value}" style for that row.
            bool IdExisting = Enumerable.Range(0, dr.FieldCount).Any(i => dr.GetName(i) == "id_raporty_style");
            int idOrdinal = IdExisting ? dr.GetOrdinal("id_raporty_style") : -1;

            int step = 0;

            var style = Styles[element.SpreadsheetStyleId];
            // Column headers are written only on the first export call and only when the element's
            // style is not named "Empty". When they are written, the data starts one row lower.
            if (numberOfExports == 1 && style.Name != "Empty") {
                // The styled width drops one column only when the id column is the last one.
                Worksheet.Range[row + step, value, row + step, value + dr.FieldCount - 1 - (IdExisting && idOrdinal == dr.FieldCount - 1 ? 1 : 0)].CellStyleName = String.Format("style-{0}", element.SpreadsheetStyleId);
                for (int i = 0; i < dr.FieldCount; i++) {
                    if (idOrdinal != i) {
                        Worksheet.Range[row, value + i].Text = dr.GetName(i);
                    }
                }
                step++;
            }

            while (dr.Read()) {
                if (IdExisting) {
                    Worksheet.Range[row + step, value, row + step, value + dr.FieldCount - 1 - (idOrdinal == dr.FieldCount - 1 ? 1 : 0)].CellStyleName = String.Format("style-{0}", dr["id_raporty_style"]);
                }
                for (int i = 0; i < dr.FieldCount; i++) {
                    if (idOrdinal != i) {
                        Object obj = dr[i];
                        var range = Worksheet.Range[row + step, value + i];
                        // The number format follows the runtime type of each value. Database nulls
                        // arrive as DBNull and are written as empty text.
                        if (obj is Int16) {
                            range.Number = (Int16)obj;
                            range.NumberFormat = "######";
                        }
                        else if (obj is int) {
                            range.Number = (int)obj;
                            range.NumberFormat = "##### ###";
                        }
                        else if (obj is long) {
                            range.Number = (long)obj;
                            range.NumberFormat = "##### ### ###";
                        }
                        else if (obj is decimal) {
                            range.Number = Decimal.ToDouble((decimal)obj);
                            range.NumberFormat = "####### ### ##0.00##";
                        }
                        else if (obj is DateTime) {
                            range.DateTime = (DateTime)obj;
                            range.NumberFormat = "yyyy-mm-dd";
                        }
                        else {
                            range.Text = obj.ToString();
                            range.WrapText = true;
                        }
                    }
                }
                step++;
            }
            // The cursor ends on the row after the last record and on the column just past the
            // last written column.
            CurrentRow = row + step;
            CurrentColumn = value + dr.FieldCount - (IdExisting && idOrdinal == dr.FieldCount - 1 ? 1 : 0);
        }


    }
}

/*
 * Holds one spreadsheet instruction read from a data row: the target range, a parameter, the
 * function that selects the export class and a style id.
 */
using System.Data;

namespace Eden.Src.Utils.Export
{
    public class SpreadsheetElement
    {
        public long Id { get; private set; }
        /// <summary>
        /// Range and Parameter are writable because the base Export rewrites the ROW and COL
        /// placeholders in them in place.
        /// </summary>
        public string Range { get; set; }
        public string Parameter { get; set; }
        public SpreadSheetFunction Function { get; private set; }
        public long SpreadsheetStyleId { get; private set; }

        public static SpreadsheetElement FromIDataReader(IDataReader reader)
        {
            return new SpreadsheetElement
            {
                Id = (long)reader["id"],
                Range = (string)reader["range"],
                Function = (SpreadSheetFunction)reader["function"],
                Parameter = (string)reader["parameter"],
                SpreadsheetStyleId = (long)reader["id_raporty_style"]
            };
        }
    }
}

/*
 * Loads rows from a table obtained through SqlClient into a two-level dictionary, keyed first by a
 * bucket key and then by a running line number, and prints one bucket's lines through a column
 * mapping. DTVSqlLoadF fills whichever dictionary the caller passes in, while DtvDru reads the
 * dictionary returned by runtime.ReadDtv(). For each line, DtvDru takes the next format from
 * DtvDruFormat, passes the line to Sumarize and hands the cells to MyImageHelper.DruP. The
 * overloads that take a string look up the mapping array by variable name first.
 */
using System.Collections.Generic;
using System.Linq;

namespace Eden.Src.AlgorEngine
{
    public static partial class DtvHelper
    {
        /// <summary>
        /// Existing buckets are appended to, not cleared; the loop stops at the end of the table or
        /// as soon as runtime.RunAbort becomes true, keeping the lines already added.
        /// </summary>
        public static void DTVSqlLoadF(Eden.Src.AlgorRuntime.IAlgorRuntime runtime, System.Collections.Generic.IDictionary<string, System.Collections.Generic.IDictionary<string, object[]>> dtv, int iTable, string keyT, int pt = -1)
        {
            IDataTableAdapter table = SqlClient.GetTable(iTable);
            if (table == null)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowMessage(string.Format("DTVSqlLoad {0} : DataTable jest NULL", keyT), "Komunikat", System.Windows.Forms.MessageBoxButtons.OK, 0, 0);
                return;
            }
            table.Reset();
            object[] row;
            while ((row = table.GetNextRowValues()) != null && !runtime.RunAbort)
            {
                string keyT2;
                if (pt != -1)
                {
                    // With pt set, rows are split into buckets by appending that column to keyT,
                    // e.g. keyT "A" and column value "7" give bucket "A7". Non-string values are
                    // converted to text with the invariant culture.
                    keyT2 = keyT + System.Convert.ToString(row[pt], System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    keyT2 = keyT;
                }
                string keyT3 = keyT2;
                System.Collections.Generic.IDictionary<string, object[]> dict;
                if (!dtv.TryGetValue(keyT3, out dict))
                {
                    dict = new System.Collections.Generic.Dictionary<string, object[]>();
                    dtv[keyT3] = dict;
                }
                System.Collections.Generic.IDictionary<string, object[]> dtvEntry = dict;
                // Line keys count from 1 within each bucket, so a bucket already holding 2 lines
                // gives the next one key "3".
                string keyL = (dtvEntry.Count + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
                // A stored line is bucket key, line key, then the table columns, so table column c
                // sits at index c+2; for example, "A", "1" and {x, y} give {"A", "1", x, y}.
                object[] rowLine = new object[]
                {
                    keyT3,
                    keyL
                }.Concat(row).ToArray();
                dtvEntry[keyL] = rowLine;
            }
        }
        private static bool IsValidType(object d)
        {
            // Only boxed decimal, double, int and short values pass; long or float give false.
            return d is decimal || d is double || d is int || d is short;
        }

        public static void DtvDru(Eden.Src.AlgorRuntime.IAlgorRuntime runtime, string keyT, string format, string mappingTableName)
        {
            DtvDru(runtime, keyT, format, (object[])runtime.GetVariableValue(mappingTableName), "");
        }

        public static void DtvDru(Eden.Src.AlgorRuntime.IAlgorRuntime runtime, string keyT, string format, object[] mappingTable, string sumString = "")
        {
            DtvDruFormat df = new DtvDruFormat(format);
            // The sumString "A+3|B+5" becomes {A:3, B:5}, and an empty or null string gives null.
            // A duplicate name or a non-numeric index throws.
            Dictionary<string, int> sum = string.IsNullOrEmpty(sumString) ? null : sumString.Split('|').Select(x => x.Split('+')).ToDictionary(x => x[0], x => int.Parse(x[1]));
            System.Collections.Generic.IDictionary<string, object[]> dict;
            // Nothing is printed when the format's raw text is disabled or when no bucket keyT
            // exists.
            if (!runtime.DisabledDruFormats.Contains(df.RawFormat) && runtime.ReadDtv().TryGetValue(keyT, out dict))
            {
                foreach (var kv in dict)
                {
                    string[] row = new string[mappingTable.Length + 1];
                    row[0] = df.NextFormat();
                    int i = 0;
                    foreach (dynamic m in mappingTable)
                    {
                        ++i;
                        // Mapping values index the stored line, including its two key columns, so
                        // a negative value or a null cell yields an empty string.
                        row[i] = m >= 0 && ((dynamic)kv.Value[m]) != null
                                     ? ((dynamic)kv.Value[m]).ToString()
                                     : string.Empty;
                    }
                    Sumarize(runtime, sum, kv.Value);
                    MyImageHelper.DruP(runtime, row);
                }
            }
        }

        public static void DtvDru(Eden.Src.AlgorRuntime.IAlgorRuntime runtime, string keyT, string format, string mappingTableName, int kWeryf, string oWeryf, dynamic wWeryf)
        {
            DtvDru(runtime, keyT, format, (object[])runtime.GetVariableValue(mappingTableName), kWeryf, oWeryf, wWeryf);
        }
    }
}

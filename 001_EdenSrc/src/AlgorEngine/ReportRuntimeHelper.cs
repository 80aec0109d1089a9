/*
 * Walks the rows of an SQL client table in order and publishes each row to the runtime as a
 * variable. For each row it runs report algors for the detail and for group breaks. A group key is
 * built from chosen columns, and each stepKumul entry is a prefix length of that key. A change in
 * that prefix triggers the matching break algor.
 */
using System;
using System.Text;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Static pomocy reporterow — niezalezne od klasy algora.
    /// </summary>
    public static class ReportRuntimeHelper
    {
        /// <summary>
        /// Sortuje grupuje i kumuluje wiersze tabeli SQL.
        /// </summary>
        public static void SqlSorti(IAlgorRuntime runtime, string tabl, object[] fieldOrderBy, object[] stepKumul, int iTable = 0, int startAlg = 1, bool dictionary = false)
        {
            // Both the key columns and the break levels are required; otherwise the error is shown
            // and no algor runs.
            if (fieldOrderBy == null || fieldOrderBy.Length == 0 || stepKumul == null || stepKumul.Length == 0)
            {
                Messages.ShowError("SqlSorti - parametry nie moga byc puste", "Blad w wywolywaniu fukcji", true);
                return;
            }

            if (string.IsNullOrEmpty(tabl)) tabl = "tt";

            StringBuilder kumul = new StringBuilder("");
            StringBuilder key = new StringBuilder("");

            var adapter = SqlClient.GetTable(iTable);
            // A missing or empty table runs no algors at all, not even the closing breaks.
            if (adapter == null || adapter.RowCount <= 0) return;

            adapter.Reset();
            dynamic[] values;
            while ((values = adapter.GetNextRowValues()) != null)
            {
                if (runtime.RunAbort) break;

                // Progress is the row position as a percentage of RowCount, e.g. row 50 of 200
                // gives 25.
                runtime.Progress = (int)(100d * (adapter.CurrentRow / (double)adapter.RowCount));

                int iField = 0;
                foreach (dynamic val in values)
                {
                    // Turns the two-character sequence backslash-n stored in the data into a real
                    // newline before the row is published.
                    if (val != null && val.ToString().Contains("\\n"))
                        values[iField] = val.ToString().Replace("\\n", "\n");
                    iField++;
                }

                if (dictionary)
                    runtime.DodajZmienna(tabl, adapter.GetPreviousRowValuesAsDict());
                else
                    runtime.DodajZmienna(tabl, values);

                key.Remove(0, key.Length);
                foreach (dynamic field in fieldOrderBy)
                {
                    // Each fieldOrderBy entry is a column index, and indices past the row's end
                    // are skipped.
                    if (field < values.Length) key.Append(values[field].ToString());
                }

                // On the first row the previous key is seeded with the current one, so no break
                // fires, and each step is clamped to the key length.
                if (kumul.Length == 0)
                {
                    kumul.Append(key);
                    int keyLength = kumul.Length;
                    for (int k = 0; k < stepKumul.Length; k++)
                    {
                        if ((dynamic)stepKumul[k] > keyLength)
                            stepKumul[k] = keyLength;
                    }
                }
                if (key.Length == 0) key.Append("}" + kumul);

                // Steps run from the longest prefix to the shortest. With steps [4,2], previous
                // ABCD and current ABXY, 4 differs so algor startAlg+1 runs, then 2 matches and
                // the loop stops.
                for (int k = 0; k < stepKumul.Length; k++)
                {
                    int step = (int)(dynamic)stepKumul[k];
                    string prevKey = kumul.ToString(), currKey = key.ToString();
                    if (prevKey.Substring(0, Math.Min(step, prevKey.Length)) == currKey.Substring(0, Math.Min(step, currKey.Length)))
                        break;
                    runtime.RunAlgor(k + 1 + startAlg);
                }

                // The detail algor runs after any breaks, with the new row already set as the
                // variable.
                runtime.RunAlgor(startAlg);
                kumul.Remove(0, kumul.Length);
                kumul.Append(key);
            }

            // In the closing pass every break algor runs once for the last group, unless the run
            // was aborted.
            for (int i = 0; i < stepKumul.Length; i++)
            {
                if (runtime.RunAbort) return;
                runtime.RunAlgor(i + 1 + startAlg);
            }
        }
    }
}

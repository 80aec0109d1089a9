/*
 * Turns rows of the runtime's DTV tables into print lines sent through MyImageHelper. The caller
 * names a table (or a name prefix ending in an asterisk), one or more output formats, a column map
 * and, optionally, a grouping spec. The column map is cut into groups at values below -1, and each
 * row yields one line per group. The first group is the main line; later groups are dependent
 * lines that are printed only when they carry a value. With a grouping spec, main lines also build
 * per-key totals and a "Stopka" footer, both stored back into the dictionary returned by ReadDtv.
 */
namespace Eden.Src.AlgorEngine
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Eden.Src.AlgorRuntime;
    using Eden.Src.Gui.Dialogs;

    public static partial class DtvHelper
    {
        /// <summary>
        /// Funkcja odpowiedzialna za wywoływanie druków, parametry
        /// </summary>
        public static void DTVDruQ(IAlgorRuntime runtime, params dynamic[] item)
        {
            // When the runtime variable is unset, numbered printing through DruY is the default;
            // false switches every print below to DruP with plain strings.
            bool On = (runtime.GetVariableValue("SetDruY") ?? true);

            // Outer key is a table name, inner key a row key, and the value holds that row's cells
            // by column index.
            IDictionary<string, IDictionary<string, object[]>> rows = runtime.ReadDtv();
            string Format = (string)item[0];
            string ws = (string)item[1];
            object[] columns = (object[])item[2];
            int useFormat = 0;

            // A suffix after '|' names a column whose value replaces the format of each main line,
            // e.g. "A?B|5" gives useFormat 5 and ws "A?B"; unparsable text leaves 0, which means
            // no override.
            if (ws.Contains("|"))
            {
                if (!int.TryParse(ws.Split('|')[1], out useFormat))
                {
                    useFormat = 0;
                }

                ws = ws.Split('|')[0];
            }

            bool dodatkowyDokJeżelibrak = false;
            bool raz = false;
            List<string> formats = new List<string>();
            // Each '?'-separated piece becomes one format, and group k of the column map prints
            // with formats[k], so there must be at least as many formats as groups.
            foreach (string format in ws.Split('?'))
            {
                formats.Add(format.Split('?')[0]);
            }

            ws = formats[0];
            // A disabled base format ends the call early, unless a per-row format column may pick
            // another format.
            if (runtime.DisabledDruFormats.Contains(ws) && useFormat == 0)
            {
                return;
            }

            string dod = "Stopka";
            Dictionary<string, dynamic[]> row2 = new Dictionary<string, dynamic[]>();

            List<int> kolumnyGrupuj = new List<int>();
            string row2key = string.Empty;
            string grupujZ = "_";
            IDictionary<string, dynamic[]> cols = new Dictionary<string, dynamic[]>();
            // The fourth argument reads like "Sumy,0,3,4": "Sumy" becomes row2key, column 0
            // supplies the group key and columns 3 and 4 are totalled.
            if (item.Length >= 4)
            {
                kolumnyGrupuj = new List<int>();
                int k = 0;
                foreach (string i in item[3].ToString().Split(','))
                {
                    if (k == 0)
                    {
                        row2key = i;
                    }
                    else
                    {
                        kolumnyGrupuj.Add(int.Parse(i));
                    }

                    k++;
                }

                // Totals from a previous call under the same name are reused, so they keep
                // accumulating across calls.
                if (rows.ContainsKey(row2key))
                {
                    rows.TryGetValue(row2key, out cols);
                }
                else
                {
                    cols = new Dictionary<string, dynamic[]>();
                }
            }

            Dictionary<int, List<object>> tempItems = new Dictionary<int, List<object>>();
            List<object> tempList = new List<object>();

            // i2 counts separators, so it ends as the index of the last group.
            int i2 = 0;
            if (columns != null)
            {
                foreach (dynamic d in columns)
                {
                    // A value below -1 closes the current group, while -1 stays as a column that
                    // prints blank, e.g. {1,2,-2,3,-1} gives group 0 = [1,2] and group 1 = [3,-1].
                    if (d < -1)
                    {
                        tempItems.Add(i2, tempList);
                        tempList = new List<object>();
                        i2 = i2 + 1;
                    }
                    else
                    {
                        tempList.Add(d);
                    }
                }

                tempItems.Add(i2, tempList);
            }
            else
            {
                Messages.ShowMessage("Brak tabeli kolumn dla DTVDru");
                return;
            }

            // With a single group and more than two formats, main lines alternate between the
            // first two formats instead of using formats[0].
            if (i2 == 0 && formats.Count > 2)
            {
                dodatkowyDokJeżelibrak = true;
            }

            // Prefix mode prints group 0 of every row in every table whose name starts with the
            // text before the asterisk; it skips formats, grouping, totals and the disabled-format
            // check.
            if (Format.EndsWith("*"))
            {
                object[] tempPrintRow;
                // One buffer is reused for all rows; slot 0 is never set, so each line prints with
                // an empty first field.
                tempPrintRow = new object[tempItems[0].Count + 1];
                Format = Format.Replace("*", string.Empty);
                foreach (KeyValuePair<string, IDictionary<string, object[]>> dorow2 in rows)
                {
                    if (dorow2.Key.StartsWith(Format))
                    {
                        string nrow2key = dorow2.Key;
                        foreach (KeyValuePair<string, object[]> row in rows[nrow2key])
                        {
                            int z = 0;
                            foreach (dynamic i in tempItems[0])
                            {
                                z++;
                                if (i >= 0)
                                {
                                    tempPrintRow[z] = row.Value[i];
                                }
                                else
                                {
                                    tempPrintRow[z] = string.Empty;
                                }
                            }

                            MyImageHelper.DruP(runtime, tempPrintRow.Select(x => x != null ? x.ToString() : string.Empty).ToArray());
                        }
                    }
                }
            }
            else if (rows.ContainsKey(Format))
            {
                // Both print modes put the format in slot 0 and the cells of the group's columns
                // in slots 1 to n.
                foreach (KeyValuePair<string, dynamic[]> row in rows[Format])
                {
                    if (kolumnyGrupuj.Count > 1)
                    {
                        // A group-key column of -1 leaves grupujZ at its value from the previous
                        // row, "_" at first, so all rows share one bucket.
                        if (kolumnyGrupuj[0] != -1)
                        {grupujZ = row.Value[kolumnyGrupuj[0]];}

                        // A new bucket is laid out as [row2key, key, total for kolumnyGrupuj[1],
                        // total for kolumnyGrupuj[2], ...], with DBNull marking totals not yet
                        // set.
                        if (!cols.ContainsKey(grupujZ))
                        {
                            cols.Add(grupujZ, new object[kolumnyGrupuj.Count + 1]);
                            for (int i = 0; i < kolumnyGrupuj.Count + 1; i++)
                            {
                                cols[grupujZ][i] = DBNull.Value;
                            }

                            cols[grupujZ][0] = row2key;
                            cols[grupujZ][1] = grupujZ;
                        }
                    }

                    // Holds how many lines DruY reported for this row's main line; it starts at 0
                    // for each row, and dependent lines use it to find their place.
                    int numberedOutput = 0;
                    bool always = true;
                    foreach (KeyValuePair<int, List<object>> ec in tempItems)
                    {
                        dynamic[] tempPrintRow;
                        tempPrintRow = new object[ec.Value.Count + 1];

                        int i4 = 0;
                        bool dodajDoRow2 = false;
                        if (always)
                        {
                            foreach (dynamic i5 in ec.Value)
                            {
                                i4++;
                                if (i5 >= 0)
                                {
                                    tempPrintRow[i4] = row.Value[i5];
                                }
                                else
                                {
                                    tempPrintRow[i4] = string.Empty;
                                }
                            }
                        }
                        else
                        {
                            // For dependent lines, dodajDoRow2 becomes true once any referenced
                            // cell is a nonzero decimal or has non-empty text; lines without it
                            // are not printed.
                            foreach (dynamic i5 in ec.Value)
                            {
                                i4++;
                                if (i5 >= 0)
                                {
                                    if (row.Value[i5] is decimal && (double)row.Value[i5] != 0)
                                    {
                                        dodajDoRow2 = true;
                                    }
                                    else if (!string.IsNullOrEmpty(row.Value[i5].ToString()))
                                    {
                                        dodajDoRow2 = true;
                                    }

                                    tempPrintRow[i4] = row.Value[i5];
                                }
                                else
                                {
                                    tempPrintRow[i4] = string.Empty;
                                }
                            }
                        }

                        tempPrintRow[0] = formats[ec.Key];

                        // The override applies only to the main line; dependent lines keep
                        // formats[ec.Key].
                        if (useFormat > 0 && ec.Key == 0)
                        {
                            tempPrintRow[0] = row.Value[useFormat];
                        }

                        // raz persists across rows, so in alternating mode the first main line
                        // uses formats[0], the second formats[1], the third formats[0] again.
                        if (dodatkowyDokJeżelibrak)
                        {
                            raz = !raz;
                            tempPrintRow[0] = raz ? formats[0] : formats[1];
                        }

                        // Totals come only from main lines, once per row, and the bucket table is
                        // replaced in rows after every update so it stays current.
                        if (always && kolumnyGrupuj.Count > 1)
                        {
                            for (int i = 1; i < kolumnyGrupuj.Count; i++)
                            {
                                // With a per-row format column, only rows whose chosen format
                                // equals the base format ws add to the totals.
                                bool doadddok = useFormat == 0;
                                if (!(doadddok || ws == tempPrintRow[0]))
                                {
                                    continue;
                                }

                                // String cells overwrite the stored value; other non-DBNull cells
                                // are added, and the first one replaces the DBNull placeholder,
                                // e.g. 2 then 5 gives 7.
                                if (row.Value[kolumnyGrupuj[i]] is string)
                                {
                                    cols[grupujZ][i + 1] = row.Value[kolumnyGrupuj[i]];
                                }
                                else if ((object)row.Value[kolumnyGrupuj[i]] != DBNull.Value)
                                {
                                    cols[grupujZ][i + 1] = (object)cols[grupujZ][i + 1] == DBNull.Value ?
                                                        row.Value[kolumnyGrupuj[i]] :
                                                        (cols[grupujZ][i + 1] + row.Value[kolumnyGrupuj[i]]);
                                }
                            }

                            if (rows.ContainsKey(row2key))
                            {
                                rows.Remove(row2key);
                            }

                            rows.Add(row2key, cols);
                        }

                        // Lines whose format is disabled are neither printed nor counted in the
                        // footer.
                        if (!runtime.DisabledDruFormats.Contains(tempPrintRow[0]))
                        {
                            if (always)
                            {
                                // The footer is built at the first printed main line and each
                                // later one adds its values, so it holds the call's totals.
                                if (dod == "Stopka" && kolumnyGrupuj.Count > 0)
                                {
                                    // The footer array follows the bucket layout, but with
                                    // "Stopka" in both of its first two slots.
                                    if (!row2.ContainsKey(dod))
                                    {
                                        row2.Add(dod, new object[kolumnyGrupuj.Count + 1]);
                                        for (int i = 0; i < kolumnyGrupuj.Count + 1; i++)
                                        {
                                            row2[dod][i] = DBNull.Value;
                                        }

                                        row2[dod][0] = dod;
                                        row2[dod][1] = dod;
                                    }

                                    // Unlike the bucket totals, the footer takes every printed
                                    // main line, whatever format it was printed with.
                                    for (int i = 1; i < kolumnyGrupuj.Count; i++)
                                    {
                                        if (row.Value[kolumnyGrupuj[i]] is string)
                                        {
                                            row2[dod][i + 1] = row.Value[kolumnyGrupuj[i]];
                                        }
                                        else if ((object)row.Value[kolumnyGrupuj[i]] != DBNull.Value)
                                        {
                                            row2[dod][i + 1] = (object)row2[dod][i + 1] == DBNull.Value ?
                                                                row.Value[kolumnyGrupuj[i]] :
                                                                (row2[dod][i + 1] + row.Value[kolumnyGrupuj[i]]);
                                        }
                                    }

                                    if (rows.ContainsKey(dod))
                                    {
                                        rows.Remove(dod);
                                    }

                                    rows.Add(dod, (IDictionary<string, object[]>)row2);
                                }

                                numberedOutput = 0;
                                if (On)
                                {
                                    // The count DruY returns lets the following dependent lines of
                                    // this row be placed back beside their main line.
                                    numberedOutput = MyImageHelper.DruY(runtime, tempPrintRow);
                                }
                                else
                                {
                                    MyImageHelper.DruP(runtime, tempPrintRow.Select(x => x != null ? (string)x.ToString() : string.Empty).ToArray());
                                }
                            }
                            else if (numberedOutput > 0)
                            {
                                // Reached only when DruY reported lines for the main line; the
                                // output is moved back numberedOutput lines, the dependent line is
                                // printed, and it is moved forward numberedOutput - 1, e.g. 3
                                // gives -3 then +2.
                                if (dodajDoRow2)
                                {
                                    MyImageHelper.LineMove(runtime, -numberedOutput, tempPrintRow[0]);
                                    if (On)
                                    {
                                        MyImageHelper.DruY(runtime, tempPrintRow);
                                    }
                                    else
                                    {
                                        MyImageHelper.DruP(runtime, tempPrintRow.Select(x => x != null ? (string)x.ToString() : string.Empty).ToArray());
                                    }

                                    MyImageHelper.LineMove(runtime, numberedOutput - 1, tempPrintRow[0]);
                                }
                            }
                            else
                            {
                                // The length check comes first because an empty group yields a
                                // one-slot array, where index Length - 2 would be -1. The line is
                                // considered when its last two cells differ or its first cell has
                                // text.
                                if (tempPrintRow.Length < 2 || tempPrintRow[tempPrintRow.Length - 2] != tempPrintRow[tempPrintRow.Length - 1] || Convert.ToString((object)tempPrintRow[1]).Length > 0)
                                {
                                    if (dodajDoRow2)
                                    {
                                        if (On)
                                        {
                                            MyImageHelper.DruY(runtime, tempPrintRow);
                                        }
                                        else
                                        {
                                            MyImageHelper.DruP(runtime, tempPrintRow.Select(x => x != null ? (string)x.ToString() : string.Empty).ToArray());
                                        }
                                    }
                                }
                                else if (!runtime.IsDruAlgorDisabled())
                                {
                                    // When the last two cells are equal and the first cell is
                                    // empty, a line move is issued instead of a print, unless the
                                    // runtime has disabled Dru output.
                                    MyImageHelper.LineMove(runtime, tempPrintRow[0], tempPrintRow[1]);
                                }
                            }
                        }

                        // Clearing the flag after the first group makes every later group of this
                        // row a dependent line; it is set to true again for the next row.
                        always = false;
                    }
                }
            }
        }
    }
}

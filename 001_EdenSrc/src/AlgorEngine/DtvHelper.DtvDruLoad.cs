/*
 * Loads rows from an SQL table into DTV print rows. Each source row is copied into a working array
 * offset by two. It is then projected through the mapping table into an output row whose first
 * slot holds a format name, and passed to MyImageHelper.DruY unless that format is disabled. The
 * format argument may carry a pipe-separated column index that picks the format per row, or
 * '?'-separated alternatives used on alternating rows. With pt equal to -1 every row is taken and
 * the runtime abort flag is honoured; otherwise only rows whose column pt equals keyT are used,
 * and rows can also be fed to Sumarize according to s2.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Fasada dla operacji DTV.
    /// </summary>
    public static partial class DtvHelper
    {
        /// <param name="pt">Pozycja kolumny z opisem w tablicy danych </param>
        public static void DTVDruLoad(IAlgorRuntime runtime, string keyT, string format, object[] mappingTable, string s2, int iTable, int pt)
        {
            object[] tableColumns = mappingTable;
            // a and b are slots in the output row that get merged for two analytic names; -1
            // leaves merging off, which the later a > 0 tests rely on.
            int a = -1;
            int b = -1;

            // wykrycie analitycznych DZIENDOWOD i ANALKONTZL2
            if (runtime.AName == "DZIENDOWOD")
            {
                // Merging writes slot 9, so the mapping table needs at least nine entries for this
                // analytic name.
                a = 8;
                b = 9;
            }

            if (runtime.AName == "ANALKONTZL2")
            {
                // Merging writes slot 11, so the mapping table needs at least eleven entries here.
                a = 10;
                b = 11;
            }

            // Obsługa alternatywy formatu ("FORMAT1|1|FORMAT2")
            int druFormatIndex = 0;
            if (format.Contains("|"))
            {
                // For "FMT|3" the index becomes 3, so each row's format is read from druRow[3],
                // which holds SQL column 1; an unparsable value leaves 0, meaning the fixed format
                // is kept.
                if (!int.TryParse(format.Split('|')[1], out druFormatIndex))
                {
                    druFormatIndex = 0;
                }
                // Only the text before the first pipe stays as the format name, so the '?' check
                // below sees just that part.
                format = format.Split('|')[0];
            }

            // Obsługa warunku formatu ("#*|1|3?FORMAT1?FORMAT2")
            bool conditional = false;
            bool conditional2 = false;
            string[] druFormats = new string[2];
            // For "A?B" the output rows alternate between A and B; any text after a second '?' is
            // ignored.
            if (format.Contains("?"))
            {
                conditional = true;
                druFormats[0] = format.Split('?')[0];
                druFormats[1] = format.Split('?')[1];
                format = druFormats[0];
            }

            // The early exit applies only to a fixed format; with a per-row format column,
            // disabled formats are filtered row by row below.
            if (runtime.DisabledDruFormats.Contains(format) && druFormatIndex == 0)
            {
                return;
            }

            // An s2 such as "X+1|Y+2" becomes {X:1, Y:2}; a part without '+', a non-integer after
            // it or a repeated name throws.
            var sumarizeMapping = string.IsNullOrEmpty(s2) ? null : s2.Split('|')
                                                                      .Select(x => x.Split('+'))
                                                                      .ToDictionary(x => x[0], x => int.Parse(x[1]));
            int sumarizeCount = sumarizeMapping != null ? sumarizeMapping.Count : 0;

            if (tableColumns == null || tableColumns.Length == 0)
            {
                Messages.ShowMessage("Brak tabeli kolumn dla DTVDru", "Komunikat", MessageBoxButtons.OK);
                return;
            }

            // Slot 0 holds the format and slots 1..n the mapped cells; this one array is reused
            // for every row, each row overwriting it.
            string[] druSecondRow = new string[tableColumns.Length + 1];
            druSecondRow[0] = format;

            // kiedy klucz jest z gwiazdka to omin zapytanie
            if (!keyT.EndsWith("*"))
            {
                IDataTableAdapter loadDtv = SqlClient.GetTable(iTable);

                if (loadDtv == null)
                {
                    Messages.ShowMessage("DTVSqlLoad " + keyT + " : DataTable jest NULL", "Komunikat", MessageBoxButtons.OK);
                    return;
                }

                int colCount = loadDtv.ColCount;

                // A pt of -1 means no key filter: every row of the table is processed.
                if (pt.Equals(-1))
                {
                    // Reset is needed so reading starts from the first row of the table.
                    loadDtv.Reset();
                    while (loadDtv.GetNextRowValues() is object[] sqlRowValues)
                    {
                        // The abort flag is checked before each row; rows already emitted stay
                        // emitted.
                        if (runtime.RunAbort)
                        {
                            break;
                        }

                        // SQL column i lands at index i + 2, so mapping entries address druRow:
                        // with mapping {2, -1, 4}, slot 1 gets SQL column 0, slot 2 is empty and
                        // slot 3 gets SQL column 2.
                        dynamic[] druRow = new dynamic[colCount + 2];
                        for (int i = 0; i < colCount; i++) // przepisz wiersz SQL do wiersza w DTVDru
                        {
                            druRow[i + 2] = sqlRowValues[i];

                            // Double quotes become backslash-apostrophe and semicolons become
                            // colons; only this unfiltered branch does this.
                            if (druRow[i + 2].ToString().Contains("\""))
                            {
                                druRow[i + 2] = druRow[i + 2].ToString().Replace("\"", "\\'");
                            }

                            if (druRow[i + 2].ToString().Contains(";"))
                            {
                                druRow[i + 2] = druRow[i + 2].ToString().Replace(";", ":");
                            }
                        }

                        int j = 0;
                        foreach (dynamic item in tableColumns)
                        {
                            j++;
                            if (item >= 0) // zjavania z SQL
                            {
                                druSecondRow[j] = druRow[item].ToString();
                            }
                            else // puste kolumny
                            {
                                druSecondRow[j] = string.Empty;
                            }
                        }

                        if (druFormatIndex > 0)
                        {
                            // The per-row format comes from the chosen druRow index and replaces
                            // the fixed format.
                            druSecondRow[0] = druRow[druFormatIndex];
                        }

                        if (conditional)
                        {
                            // conditional2 starts false, so the first row gets the first
                            // alternative, the second row the second, and so on; this overrides a
                            // column-chosen format.
                            conditional2 = !conditional2;
                            druSecondRow[0] = conditional2 ? druFormats[0] : druFormats[1];
                        }

                        // Rows with a disabled format are not emitted but still reach the
                        // summation below.
                        if (!runtime.DisabledDruFormats.Contains(druSecondRow[0]))
                        {
                            // In this branch the format is always lowercased, while the filtered
                            // branch lowercases it only for the merged analytics.
                            druSecondRow[0] = druSecondRow[0].ToLower();

                            if (a > 0)
                            {
                                druSecondRow[a] = druSecondRow[a].ToLower();
                                druSecondRow[b] = druSecondRow[b].ToLower();

                                // jezeli null to rob pusty string
                                if (druSecondRow[a] == null)
                                {
                                    druSecondRow[a] = string.Empty;
                                }

                                if (druSecondRow[b] == null)
                                {
                                    druSecondRow[b] = string.Empty;
                                }

                                // For "ABC" and "Def" slot a becomes "abc # def" and slot b is
                                // emptied.
                                druSecondRow[a] = druSecondRow[a] + " # " + druSecondRow[b];
                                druSecondRow[b] = string.Empty;
                            }

                            MyImageHelper.DruY(runtime, druSecondRow);
                        }

                        // dolicz dane do sumowan
                        if (sumarizeCount > 0)
                        {
                            // With a per-row format only rows whose format equals the base format,
                            // ignoring case, are summed; Sumarize receives the raw druRow, not the
                            // mapped row.
                            if (druFormatIndex > 0)
                            {
                                if (format.ToUpper() == druSecondRow[0].ToUpper())
                                {
                                    Sumarize(runtime, sumarizeMapping, druRow);
                                }
                            }
                            else
                            {
                                Sumarize(runtime, sumarizeMapping, druRow);
                            }
                        }
                    }
                }
                else
                {
                    loadDtv.Reset();
                    while (loadDtv.GetNextRowValues() is object[] sqlRowValues)
                    {
                        // pt indexes the raw SQL row, not druRow, and the cell's text must equal
                        // keyT exactly.
                        if (sqlRowValues[pt].ToString() != keyT)
                        {
                            continue;
                        }

                        // Unlike the unfiltered branch, there is no quote or semicolon replacement
                        // and no abort check here.
                        dynamic[] druRow = new dynamic[colCount + 2];
                        for (int i = 0; i < colCount; i++) // przepisz wiersz SQL do wiersza w DTVDru
                        {
                            druRow[i + 2] = sqlRowValues[i];
                        }

                        int j = 0;
                        foreach (dynamic item in tableColumns)
                        {
                            j++;
                            if (item >= 0) // zawansowane SQL lub pozostale komórki
                            {
                                druSecondRow[j] = druRow[item].ToString();
                            }
                            else // puste komórki
                            {
                                druSecondRow[j] = string.Empty;
                            }
                        }

                        if (druFormatIndex > 0)
                        {
                            druSecondRow[0] = druRow[druFormatIndex];
                        }

                        if (conditional)
                        {
                            conditional2 = !conditional2;
                            druSecondRow[0] = conditional2 ? druFormats[0] : druFormats[1];
                        }

                        if (!runtime.DisabledDruFormats.Contains(druSecondRow[0]))
                        {
                            // jezeli wykryje zdefiniowane analityki to duz
                            if (a > 0)
                            {
                                // Here the format is lowercased only when the analytic merge
                                // applies; other rows keep its case.
                                druSecondRow[0] = druSecondRow[0].ToLower();

                                druSecondRow[a] = druSecondRow[a].ToLower();
                                druSecondRow[b] = druSecondRow[b].ToLower();

                                // jezeli null to rob pusty string
                                if (druSecondRow[a] == null)
                                {
                                    druSecondRow[a] = string.Empty;
                                }

                                if (druSecondRow[b] == null)
                                {
                                    druSecondRow[b] = string.Empty;
                                }

                                druSecondRow[a] = druSecondRow[a] + " # " + druSecondRow[b];
                                druSecondRow[b] = string.Empty;

                                MyImageHelper.DruY(runtime, druSecondRow);
                            }
                            else
                            {
                                MyImageHelper.DruY(runtime, druSecondRow);
                            }
                        }

                        // dolicz dane do sumowan
                        if (sumarizeCount > 0)
                        {
                            // Same summation rule as the unfiltered branch, written as one
                            // condition: a fixed format sums every row, a column format only
                            // matching ones.
                            if (druFormatIndex == 0 || format.ToUpper() == druSecondRow[0].ToUpper())
                            {
                                Sumarize(runtime, sumarizeMapping, druRow);
                            }
                        }
                    }
                }
            }
        }
    }
}

/*
 * Prints the rows of one table read from the runtime, one line per row, keeping only rows that
 * pass an optional column condition. Each printed row goes to Sumarize for totals and then to
 * MyImageHelper.DruP, with the row format first. Nothing prints when the format is disabled, the
 * key is absent, or the key ends with '*'.
 */
using Eden.Src.AlgorRuntime;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Eden.Src.AlgorEngine
{
    public static partial class DtvHelper
    {
        //keyT - key function, format - printFormat, mappingTable - columns to print, kWeryf - condition column, oWeryf - condition sign, wWeryf - condition value, sumString - columns to totalize
        public static void DtvDru(IAlgorRuntime runtime, string keyT, string format, object[] mappingTable, int kWeryf, string oWeryf, object wWeryf, string sumString = "")
        {
            DtvDruFormat af = new DtvDruFormat(format); //dru format

            // sumString is "name+index|name+index", e.g. "a+3|b+5" gives {a:3, b:5}; an empty
            // string leaves the dictionary null, and a duplicate name or a non-integer index
            // throws here.
            Dictionary<string, int> kolumnyDoSumowania = !string.IsNullOrEmpty(sumString) ?
                sumString.Split('|').Select(x => x.Split('+')).ToDictionary(x => x[0], x => int.Parse(x[1])) : null;

            if (!runtime.DisabledDruFormats.Contains(af.RawFormat))
            {
                IDictionary<string, object[]> dict;
                if (runtime.ReadDtv().TryGetValue(keyT, out dict) && !keyT.EndsWith("*"))
                {
                    //przetwórz tabelę
                    foreach (KeyValuePair<string, object[]> wiersz in dict)
                    {
                        // Slot 0 holds the row format and slots 1..n hold the mapped columns.
                        string[] values = new string[mappingTable.Length + 1];

                        //wstaw format bieżącego wiersza
                        values[0] = af.NextFormat();

                        //sprawdź warunek
                        if (kWeryf > 0)
                        {
                            // Condition checks run only when kWeryf is above zero, so column 0
                            // cannot be tested.
                            switch (oWeryf)
                            {
                                case "==":
                                    // Equality compares string forms, so 5 and "5" match.
                                    if ((wiersz.Value[kWeryf].ToString() != wWeryf.ToString())) continue;
                                    break;

                                case "!=":
                                    if ((wiersz.Value[kWeryf].ToString() == wWeryf.ToString())) continue;
                                    break;

                                case ">=":
                                    // Ordered operators compare at runtime with dynamic, so both
                                    // values need comparable types.
                                    if (!((dynamic)wiersz.Value[kWeryf] >= (dynamic)wWeryf)) continue;
                                    break;

                                case "<=":
                                    if (!((dynamic)wiersz.Value[kWeryf] <= (dynamic)wWeryf)) continue;
                                    break;

                                case ">":
                                    if (!((dynamic)wiersz.Value[kWeryf] > (dynamic)wWeryf)) continue;
                                    break;

                                case "<":
                                    if (!((dynamic)wiersz.Value[kWeryf] < (dynamic)wWeryf)) continue;
                                    break;

                                // An unknown operator skips every row.
                                default: continue;
                            }
                        }

                        //wypisz kolumny
                        int b = 0;
                        foreach (dynamic kolumna in mappingTable)
                        {
                            b++;
                            // A negative index or a null cell gives an empty string, e.g. {2,-1}
                            // yields [fmt, row[2], ""].
                            values[b] =
                                (kolumna >= 0 && wiersz.Value[kolumna] != null) ?
                                wiersz.Value[kolumna].ToString() : string.Empty;
                        }

                        // Totals are taken only for rows that passed the condition.
                        Sumarize(runtime, kolumnyDoSumowania, wiersz.Value);

                        MyImageHelper.DruP(runtime, values);
                    }
                }
            }
        }
    }
}

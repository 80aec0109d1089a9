/*
 * Counts the inner entries of a two-level dictionary, where each outer key names a group of rows
 * stored as object arrays. The outer key is matched exactly, or by prefix when keyT ends with "*".
 * If kWeryf is 0, every row in the matched groups is counted. Otherwise a row counts only when its
 * element at index kWeryf compares true against value under the operator in oWeryf. The
 * comparisons use dynamic, so the column and value types are resolved at runtime.
 */
using System;
using System.Collections.Generic;

namespace Eden.Src.AlgorEngine
{
    public static partial class DtvHelper
    {
        /// <summary>
        /// Because 0 means "no filter", column 0 itself can never be filtered on. A kWeryf past a
        /// row's length throws, and operand types that dynamic cannot compare throw at runtime.
        /// </summary>
        public static int DTVCount(IDictionary<string, IDictionary<string, object[]>> dtv, string keyT, object value = null, int kWeryf = 0, string oWeryf = "")
        {
            int counter = 0;
            if (keyT.EndsWith("*"))
            {
                // Replace strips every "*", not just the trailing one, so "a*b*" becomes the
                // prefix "ab". A bare "*" becomes "", which StartsWith matches for every key.
                keyT = keyT.Replace("*", "");
                foreach (KeyValuePair<string, IDictionary<string, object[]>> it in dtv)
                {
                    if (it.Key.StartsWith(keyT))
                    {
                        string key = it.Key;
                        // Counts add up across all matching groups: groups "ab1" with 3 rows and
                        // "ab2" with 2 rows give 5 for "ab*".
                        if (kWeryf == 0)
                            counter += dtv[key].Count;
                        else
                        {

                            foreach (KeyValuePair<string, object[]> sit in dtv[key])
                            {
                                switch (oWeryf)
                                {
                                    case "==":
                                        // Here continue skips the row and leaves it uncounted,
                                        // while break leaves the switch so the row is counted
                                        // below.
                                        if ((dynamic)dtv[key][sit.Key][kWeryf] != (dynamic)value) continue;
                                        break;
                                    case "!=":
                                        if ((dynamic)dtv[key][sit.Key][kWeryf] == (dynamic)value) continue;
                                        break;
                                    case ">=":
                                        if (!((dynamic)dtv[key][sit.Key][kWeryf] >= (dynamic)value)) continue;
                                        break;
                                    case "<=":
                                        if (!((dynamic)dtv[key][sit.Key][kWeryf] <= (dynamic)value)) continue;
                                        break;
                                    case ">":
                                        if (!((dynamic)dtv[key][sit.Key][kWeryf] > (dynamic)value)) continue;
                                        break;
                                    case "<":
                                        if (!((dynamic)dtv[key][sit.Key][kWeryf] < (dynamic)value)) continue;
                                        break;
                                    // An empty or unrecognised operator rejects every row, so a
                                    // nonzero kWeryf with the default oWeryf "" always counts 0.
                                    default:
                                        continue;
                                }

                                counter++;

                            }
                        }
                    }
                }
            }
            else
                if (dtv.ContainsKey(keyT))
            {           //inaczej sprawdzamy czy jest klucz równy
                if (kWeryf == 0) //gdy pomijamy weryfikacje kolumny
                    counter = dtv[keyT].Count;
                else
                    foreach (KeyValuePair<string, object[]> it in dtv[keyT])
                    {
                        // Applies the same row filter as the prefix branch, but only to the single
                        // exactly matched group.
                        switch (oWeryf)
                        {
                            case "==":
                                if ((dynamic)dtv[keyT][it.Key][kWeryf] != (dynamic)value) continue;
                                break;
                            case "!=":
                                if ((dynamic)dtv[keyT][it.Key][kWeryf] == (dynamic)value) continue;
                                break;
                            case ">=":
                                if (!((dynamic)dtv[keyT][it.Key][kWeryf] >= (dynamic)value)) continue;
                                break;
                            case "<=":
                                if (!((dynamic)dtv[keyT][it.Key][kWeryf] <= (dynamic)value)) continue;
                                break;
                            case ">":
                                if (!((dynamic)dtv[keyT][it.Key][kWeryf] > (dynamic)value)) continue;
                                break;
                            case "<":
                                if (!((dynamic)dtv[keyT][it.Key][kWeryf] < (dynamic)value)) continue;
                                break;
                            default:
                                continue;
                        }
                        counter++;
                    }
            }
            // Stays 0 when no outer key matches.
            return counter; 
        }
    }
}

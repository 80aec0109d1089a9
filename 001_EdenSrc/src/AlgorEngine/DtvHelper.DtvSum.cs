/*
 * Builds a total row by adding up, column by column, the rows of one table or of every table whose
 * key starts with a prefix. The rows can first be filtered on one column. The result is stored
 * under a target table and row key. Any earlier row with that target key is removed first. The
 * data is a nested dictionary of table key, then row key, then an array of cells. Cells are added
 * through dynamic "+", so numbers add up and strings join together.
 */
using System;
using System.Collections.Generic;

namespace Eden.Src.AlgorEngine
{
    public static partial class DtvHelper
    {
        /// <summary>
        /// kWeryf is the column to filter on, and 0 turns filtering off. oWeryf is the operator and
        /// value is what each row's cell is compared with. keyT is the source table key, or a
        /// prefix when it ends with "*".
        /// </summary>
        public static void DTVSum(IDictionary<String, IDictionary<String, dynamic[]>> dtv, string keyT, string keyT2, string keyV2, int kWeryf = 0, string oWeryf = "", dynamic value = null)
        {
            // Dropping the old total first means the later Add cannot throw on a duplicate key. It
            // also keeps the old total out of the new sum when the target table is itself a
            // source.
            if (dtv.ContainsKey(keyT2))
            {
                if (dtv[keyT2].ContainsKey(keyV2))
                {
                    dtv[keyT2].Remove(keyV2);
                }
            }
            string s;
            // This stays true until the first row passes the filter; that row seeds the totals and
            // later rows are added onto them.
            bool zdn = true;
            dynamic[] h;
            dynamic[] ss = new dynamic[0];
            int fn = 0;
            // This is used only when the target table does not exist yet.
            var qn = new Dictionary<string, object[]>();
            if (keyT.EndsWith("*"))
            {
                // Replace strips every asterisk, not just the trailing one, so "ab*" becomes the
                // prefix "ab".
                keyT = keyT.Replace("*", "");
                foreach (var nx in dtv)
                {
                    if (nx.Key.StartsWith(keyT))
                    {
                        s = nx.Key;
                        foreach (var wp in dtv[s])
                        {
                            // When kWeryf is 0, every row is taken with no filter.
                            if (kWeryf > 0)
                            {
                                switch (oWeryf)
                                {
                                    // Equality compares text forms, so the number 5 matches the
                                    // string "5".
                                    case "==":
                                        if (dtv[s][wp.Key][kWeryf].ToString() != value.ToString()) continue;
                                        break;
                                    case "!=":
                                        if (dtv[s][wp.Key][kWeryf].ToString() == value.ToString()) continue;
                                        break;
                                    case ">=":
                                        // Ordering operators compare the dynamic values directly,
                                        // so the cell and value must have types that can be
                                        // compared.
                                        if (!(dtv[s][wp.Key][kWeryf] >= value)) continue;
                                        break;
                                    case "<=":
                                        if (!(dtv[s][wp.Key][kWeryf] <= value)) continue;
                                        break;
                                    case ">":
                                        if (!(dtv[s][wp.Key][kWeryf] > value)) continue;
                                        break;
                                    case "<":
                                        if (!(dtv[s][wp.Key][kWeryf] < value)) continue;
                                        break;
                                    // An unknown operator skips every row, so nothing is summed
                                    // and no total is written, even though the old row was already
                                    // removed.
                                    default:
                                        continue;
                                }
                            }
                            if (zdn == true)
                            {
                                zdn = false;
                                // The first row that passes fixes the width of the total.
                                fn = dtv[s][wp.Key].Length;
                                ss = new dynamic[fn];
                                for (int i = 0; i < fn; i++)
                                {
                                    // A cell that fails IsValidType starts as an empty string.
                                    // Adding to it later joins text, so adding 6 gives "6" rather
                                    // than 6.
                                    if (IsValidType(dtv[s][wp.Key][i]))
                                    {
                                        ss[i] = dtv[s][wp.Key][i];  //skopiuj z dtv[s][wp.Key][p]
                                    }
                                    else
                                        ss[i] = String.Empty;
                                }
                            }
                            else
                            {
                                // Each later row is copied into a buffer of the first row's width
                                // before its cells are added.
                                h = new dynamic[fn];
                                dtv[s][wp.Key].CopyTo(h, 0);
                                for (int i = 0; i < fn; i++)
                                {
                                    if (IsValidType(h[i]))
                                    {
                                        // For example, cells 4 and 6 from two rows give 10, while
                                        // cells "a" and "b" give "ab".
                                        ss[i] += h[i];
                                    }
                                }
                            }
                        }
                    }
                }
                // The total stays empty when no row passed the filter, so nothing is stored.
                if (ss.Length != 0)
                {
                    // Columns 0 and 1 of the total are replaced with the target table and row
                    // keys.
                    ss[0] = keyT2;
                    ss[1] = keyV2;
                    if (dtv.ContainsKey(keyT2))
                    {
                        dtv[keyT2].Add(keyV2, ss);
                    }
                    else
                    {
                        qn.Add(keyV2, ss);
                        dtv.Add(keyT2, qn);
                    }
                }
            }
            else if (dtv.ContainsKey(keyT))
            {
                foreach (var wp in dtv[keyT])
                {
                    // This uses the same filter rules as the prefix branch.
                    if (kWeryf > 0)
                    {
                        switch (oWeryf)
                        {
                            case "==":
                                if (dtv[keyT][wp.Key][kWeryf].ToString() != value.ToString()) continue;
                                break;
                            case "!=":
                                if (dtv[keyT][wp.Key][kWeryf].ToString() == value.ToString()) continue;
                                break;
                            case ">=":
                                if (!(dtv[keyT][wp.Key][kWeryf] >= value)) continue;
                                break;
                            case "<=":
                                if (!(dtv[keyT][wp.Key][kWeryf] <= value)) continue;
                                break;
                            case ">":
                                if (!(dtv[keyT][wp.Key][kWeryf] > value)) continue;
                                break;
                            case "<":
                                if (!(dtv[keyT][wp.Key][kWeryf] < value)) continue;
                                break;
                            default:
                                continue;
                        }
                    }
                    // This seeds and adds up the totals the same way as the prefix branch, but
                    // only over one table.
                    if (zdn == true)
                    {
                        zdn = false;
                        fn = dtv[keyT][wp.Key].Length;
                        ss = new dynamic[fn];
                        for (int i = 0; i < fn; i++)
                        {
                            if (IsValidType(dtv[keyT][wp.Key][i]))
                            {
                                ss[i] = dtv[keyT][wp.Key][i];  //skopiuj z dtv[s][wp.Key][p]
                            }
                            else
                                ss[i] = String.Empty;
                        }
                    }
                    else
                    {
                        h = new dynamic[fn];
                        dtv[keyT][wp.Key].CopyTo(h, 0);
                        for (int i = 0; i < fn; i++)
                        {
                            if (IsValidType(h[i]))
                            {
                                ss[i] += h[i];
                            }
                        }
                    }
                }
                if (ss.Length != 0)
                {
                    // The target keys are written into columns 0 and 1 here as well.
                    ss[0] = keyT2;
                    ss[1] = keyV2;
                    if (dtv.ContainsKey(keyT2))
                    {
                        dtv[keyT2].Add(keyV2, ss);
                    }
                    else
                    {
                        // Creates the target table, holding only the new total row.
                        qn.Add(keyV2, ss);
                        dtv.Add(keyT2, qn);
                    }
                }
            }
        }
    }
}

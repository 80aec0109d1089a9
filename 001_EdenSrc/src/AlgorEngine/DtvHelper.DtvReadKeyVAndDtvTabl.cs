/*
 * Finds row keys and rows in a table keyed first by table name and then by row key, with each row
 * an object array. DTVReadKeyV returns the rWeryf-th row key, counting either every row or only
 * rows whose column passes a comparison, and DTVTabl returns a copy of one row.
 */
using System.Linq;
using System.Collections.Generic;

namespace Eden.Src.AlgorEngine
{
    public static partial class DtvHelper
    {
        public static dynamic DTVReadKeyV(
       IDictionary<string, IDictionary<string, object[]>> dtv,
            string keyT, int rWeryf,
            int kWeryf = 0, string oWeryf = "", object value = null)
        {
            if (dtv.ContainsKey(keyT))
            {
                // With kWeryf zero no filter applies, so rWeryf 2 returns the second key in
                // enumeration order; column 0 therefore can't be filtered on.
                if (kWeryf == 0)
                {
                    int n = 0;
                    foreach (KeyValuePair<string, object[]> f in dtv[keyT])
                    {
                        n++;

                        if (rWeryf == n)
                        {
                            return f.Key;
                        }
                    }
                }
                else
                {
                    int n = 0;
                    foreach (KeyValuePair<string, object[]> f in dtv[keyT])
                    {
                        // "==" and "!=" compare ToString text, while the ordering operators
                        // compare dynamically and need comparable runtime types; an unknown oWeryf
                        // matches nothing.
                        if (((oWeryf == "==") && (((dynamic)dtv[keyT][f.Key][kWeryf]).ToString() ==
                            ((dynamic)value).ToString())) || ((oWeryf == "!=") &&
                            (((dynamic)dtv[keyT][f.Key][kWeryf]).ToString() != ((dynamic)value).ToString())) ||
                            ((oWeryf == ">=") && ((dynamic)dtv[keyT][f.Key][kWeryf] >= (dynamic)value)) ||
                            ((oWeryf == "<=") && ((dynamic)dtv[keyT][f.Key][kWeryf] <= (dynamic)value)) ||
                            ((oWeryf == ">") && ((dynamic)dtv[keyT][f.Key][kWeryf] > (dynamic)value)) ||
                            ((oWeryf == "<") && ((dynamic)dtv[keyT][f.Key][kWeryf] < (dynamic)value)))
                        {
                            n++;

                            if (rWeryf == n)
                            {
                                return f.Key;
                            }
                        }
                    }
                }
            }

            // Reached when the table is missing, or fewer than rWeryf rows match, including rWeryf
            // of zero or below.
            return string.Empty;
        }
        public static object DTVTabl(IDictionary<string, IDictionary<string, object[]>> dtv,
            string keyT, string keyV)
        {
            if (dtv.ContainsKey(keyT) && dtv[keyT].ContainsKey(keyV))
            {
                // ToArray builds a new array, so changing the result leaves the stored row alone.
                return dtv[keyT][keyV].ToArray<object>();
            }

            // A missing table or row yields an empty array rather than null.
            return new object[] { };
        }
    }
}

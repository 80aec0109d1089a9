/*
 * Presents the rows of a caller-supplied SQL query as a code-to-text dictionary, answering each
 * lookup with a query through DtvCache. The constructor inspects the query's columns once: v is
 * the code, k the display text, an optional o a second display column, and every other column
 * becomes an equality filter. Paging, counting, indexing and text searches apply those filters,
 * with values drawn from the form's Interview or from the grid row in Rowindex. Lookups by code
 * (GetValue, ListBoxText, Contains) search the whole query unfiltered. Set Rowindex before calls
 * whose filters read grid cells.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dict;

namespace Eden.Src.Cache.Dtv
{
    public class MyDtvDictionary : IMyDictionary
    {
        /// <summary>
        /// The wrapped SQL is nested as a subquery aliased x in every statement, so it must be a
        /// complete SELECT that still parses with " LIMIT 0" appended to its end.
        /// </summary>
        private readonly string query;
        private readonly MyControlPanel panel;
        /// <summary>
        /// Filter column names in the order whose indexes give the parameter names $p0, $p1 and so
        /// on; the list below holds the same names with each | turned into :, and those are what
        /// GetFilterValue receives.
        /// </summary>
        private readonly IList<string> filterColumns;
        private readonly IList<string> regexpFilterColumns;
        /// <summary>
        /// Both are null when there are no filter columns; string interpolation and concatenation
        /// render null as empty text, so the queries then run unfiltered.
        /// </summary>
        private readonly string whereStatement;
        private readonly string whereStatementWithWhere;
        public bool IsWide { get; }
        public int Rowindex { get; set; }
        public bool Filtered { get; }

        public MyDtvDictionary(string query, MyControlPanel panel)
        {
            this.query = query;
            this.panel = panel;

            // LIMIT 0 makes the query return no rows, so only its column list is read. Example:
            // columns v, k, o, zlepr and |typ give IsWide true, filterColumns [zlepr, |typ] and
            // the second list [zlepr, :typ].
            IList<string> columnList = DtvCache.GetColumnList(query + " LIMIT 0");
            IsWide = columnList.Contains("o");
            filterColumns = columnList.Where(x => x != "v" && x != "k" && x != "o").ToList();
            regexpFilterColumns = filterColumns.Select(x => x.Replace("|", ":")).ToList();
            if (filterColumns.Count > 0)
            {
                // With filters [zlepr, |typ] this builds ' AND "zlepr" = $p0 AND "|typ" = $p1';
                // the quotes keep a | in a name legal. The AND form is appended after an existing
                // WHERE condition, and the WHERE form is used where the statement has none.
                whereStatement = " AND " + string.Join(" AND ", filterColumns.Select((x, i) => $"\"{x}\" = $p{i}"));
                whereStatementWithWhere = " WHERE " + string.Join(" AND ", filterColumns.Select((x, i) => $"\"{x}\" = $p{i}"));
                Filtered = true;
            }
        }

        /// <summary>
        /// key is a zero-based offset into the filtered rows; v and k come from two separate
        /// queries with the same filter and offset. Returns true even past the last row, where both
        /// halves are null.
        /// </summary>
        public bool GetItem(int key, out KeyValuePair<string, string> value)
        {
            IDictionary<string, object> filterValues = GetFilterValues();
            string id = DtvCache.ExecuteScalar($"SELECT v FROM ({query}) AS x {whereStatementWithWhere} LIMIT 1 OFFSET {key}", filterValues)?.ToString();
            string nameValue = DtvCache.ExecuteScalar($"SELECT k FROM ({query}) AS x {whereStatementWithWhere} LIMIT 1 OFFSET {key}", filterValues)?.ToString();
            value = new KeyValuePair<string, string>(id, nameValue);
            return true;
        }

        public string ListBoxText(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            // Looks up by code across the whole query, ignoring the filter columns, so a code
            // hidden by the current filter still gets its text.
            var nameValue = DtvCache.ExecuteScalar($"SELECT k FROM ({query}) AS x WHERE v = $key LIMIT 1", KeyParameters(key))
                ?.ToString();
            // For wide dictionaries the o value follows a tab: k 'Alpha' and o '12' give
            // 'Alpha\t12'.
            if (IsWide)
            {
                var widthValue = DtvCache.ExecuteScalar($"SELECT o FROM ({query}) AS x WHERE v = $key LIMIT 1", KeyParameters(key))
                    ?.ToString();
                return $"{nameValue}\t{widthValue}";
            }

            return nameValue;
        }

        /// <summary>
        /// The code (v) of the row FindString finds: the first whose display text starts with value.
        /// </summary>
        public string FindKey(string value)
        {
            // An empty value makes FindString return null, and FindStringExact then returns null
            // as well.
            return FindStringExact(FindString(value), false);
        }

        public int IndexOf(KeyValuePair<string, string> item)
        {
            // ROW_NUMBER() - 1 numbers the filtered rows from 0, matching the offsets GetItem(int)
            // takes; the outer query then picks the number of the row whose v equals the key.
            string subsubQuery = "SELECT * FROM (" + query + ") AS x " + whereStatementWithWhere;
            string subQuery = "SELECT ROW_NUMBER() OVER(ORDER BY true) -1 AS rowId, * "
                               + "FROM (" + subsubQuery + ") AS y";
            string q = $"SELECT rowId FROM ({subQuery}) as z WHERE v = $key";
            IDictionary<string, object> filterValues = GetFilterValues() ?? new Dictionary<string, object>();
            // KeyValue turns a numeric key string into a number so it compares equal to a numeric
            // v column.
            filterValues["key"] = KeyValue(item.Key);
            // A key with no filtered row makes the scalar null, and unboxing it throws. The value
            // is unboxed as long before narrowing, because unboxing a long straight to int throws
            // InvalidCastException.
            return (int)(long)DtvCache.ExecuteScalar(q, filterValues);
        }

        public bool GetItem(string key, out KeyValuePair<string, string> value)
        {
            bool isOk = GetValue(key, out string val);
            value = new KeyValuePair<string, string>(key, val);
            return isOk;
        }

        public int Count
        {
            get
            {
                // Counts only the rows passing the filter; with no filter columns the WHERE text
                // is null and every row counts.
                string q = "SELECT COUNT(*) FROM (" + query + ") AS x " + whereStatementWithWhere;
                IDictionary<string, object> filterValues = GetFilterValues();
                return (int)(long)DtvCache.ExecuteScalar(q, filterValues);
            }
        }

        /// <summary>
        /// Returns null when there are no filter columns, so callers that add their own parameters
        /// substitute an empty dictionary. Each value is keyed p{i} by the same index the WHERE
        /// text used: the second filter column fills $p1.
        /// </summary>
        private IDictionary<string, object> GetFilterValues()
        {
            IDictionary<string, object> parameters = null;
            if (filterColumns.Any())
            {
                parameters = new Dictionary<string, object>();
                for (int i = 0; i < filterColumns.Count; i++)
                {
                    parameters[$"p{i}"] = GetFilterValue(regexpFilterColumns[i]);
                }
            }
            return parameters;
        }

        /// <summary>
        /// Tries long first, then double, both with the invariant culture, and otherwise keeps the
        /// string: '42' becomes 42L, '4.5' becomes 4.5, while '4,5' and 'A1' stay strings.
        /// </summary>
        private static object KeyValue(string key)
        {
            if (long.TryParse(key, NumberStyles.Integer, CultureInfo.InvariantCulture, out long number))
            {
                return number;
            }
            if (double.TryParse(key, NumberStyles.Float, CultureInfo.InvariantCulture, out double real))
            {
                return real;
            }
            return key;
        }

        private static Dictionary<string, object> KeyParameters(string key)
        {
            return new Dictionary<string, object> { { "key", KeyValue(key) } };
        }

        public bool GetValue(string key, out string value)
        {
            if (string.IsNullOrEmpty(key))
            {
                value = null;
                return false;
            }

            // Unfiltered lookup by code; returns false both for an empty key and when no row has
            // that code.
            var oValue = DtvCache.ExecuteScalar($"SELECT k FROM ({query}) AS x WHERE v = $key LIMIT 1", KeyParameters(key));
            value = oValue?.ToString();
            return oValue != null;
        }

        public bool GetFormattedValue(string key, out string value) => GetValue(key, out value);

        public string FindString(string s, bool fromSelection=false)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }
            IDictionary<string, object> parameters = GetFilterValues() ?? new Dictionary<string, object>();
            parameters["s"] = s;
            // Returns the display text k, not the code, of the first filtered row whose k begins
            // with s. s is bound as a parameter, but any % or _ in it still acts as a LIKE
            // wildcard.
            object vaule = DtvCache.ExecuteScalar($"SELECT k FROM ({query}) AS x WHERE k LIKE $s || '%' {whereStatement} LIMIT 1", parameters);
            return vaule?.ToString();
        }

        public string FindStringExact(string s, bool fromSelection)
        {
            if (string.IsNullOrEmpty(s))
                return null;
            // Reverses FindString: an exact match on k within the filter, yielding the code v.
            string q = $"SELECT v FROM ({query}) AS x WHERE k = $key {whereStatement}";
            Dictionary<string, object> parameters = new Dictionary<string, object> { { "key", s } };
            // The filter values are copied in only when filter columns exist, because
            // GetFilterValues would otherwise return null.
            if (filterColumns.Any())
            {
                foreach (var item in GetFilterValues())
                {
                    parameters[item.Key] = item.Value;
                }
            }
            object vaule = DtvCache.ExecuteScalar(q, parameters);
            return vaule?.ToString();
        }

        public bool Contains(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            var oValue = DtvCache.ExecuteScalar($"SELECT k FROM ({query}) AS x WHERE v = $key LIMIT 1", KeyParameters(key));
            return oValue != null;
        }

        public IEnumerable<string> FindMatches(IEnumerable<string> values, bool ignoreCase=true)
        {
            // Concatenates the per-value results, so a code matching several values appears once
            // for each.
            return values.SelectMany(x => FindMatches(x, ignoreCase));
        }

        public IEnumerable<string> FindMatches(string s, bool ignoreCase = true, bool fromSelection=false)
        {
            IDictionary<string, object> parameters = GetFilterValues() ?? new Dictionary<string, object>();
            parameters["s"] = s;
            // The '%' on both sides finds k containing s anywhere, and every matching code is
            // returned rather than just the first.
            var values = DtvCache.ExecuteScalars($"SELECT v FROM ({query}) AS x WHERE k LIKE '%' || $s || '%' {whereStatement}", parameters);
            return values.Select(x => x?.ToString());
        }

        public IEnumerable<string> FindMatchesStartsWith(IEnumerable<string> values, bool ignoreCase = true, bool fromSelection=false)
        {
            var list = values.ToList();
            // One prefix test per value, joined with OR: ['ab', 'cd'] gives (k LIKE $s0 || '%' OR
            // k LIKE $s1 || '%'), with $s0 and $s1 added next to the filter parameters.
            var parts = list.Select((x, i) => $"k LIKE $s{i} || '%'");
            string statement = string.Join(" OR ", parts);
            IDictionary<string, object> parameters = GetFilterValues() ?? new Dictionary<string, object>();
            for (int i = 0; i < list.Count; i++)
            {
                parameters[$"s{i}"] = list[i];
            }
            var vals = DtvCache.ExecuteScalars($"SELECT v FROM ({query}) AS x WHERE ({statement}) {whereStatement}", parameters);
            return vals.Select(x => x?.ToString());
        }

        protected string GetFilterValue(string columnName)
        {
            // A name starting with : comes from a column whose name started with |. It is read
            // from the form's Interview values under that name, colon included, and a missing or
            // null entry gives null.
            if (columnName[0] == ':')
            {
                if (panel.MyForm.Interview.TryGetValue(columnName, out object val))
                {
                    if (val == null)
                    {
                        return null;
                    }

                    return val.ToString();
                }

                return null;
            }

            // Other filters read the cell of that column in grid row Rowindex; at 0 or below no
            // row is used and the filter value is null.
            if (Rowindex > 0)
            {
                var val = panel.Grid?.GetGridCellValue(Rowindex, columnName) ?? DBNull.Value;
                // The ?? turns a null grid or null cell into DBNull. For zlepr that case, like a
                // DBNull cell, defaults to 'K', the same fallback GetZleprValue uses in the
                // kontr_perso dictionary.
                if (val == DBNull.Value && columnName == "zlepr")
                {
                    return "K";
                }
                if (val == null)
                {
                    return null;
                }
                return val.ToString(); 
            }
            return null;
        }
    }
}

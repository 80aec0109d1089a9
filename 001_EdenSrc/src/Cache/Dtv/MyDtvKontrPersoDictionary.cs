/*
 * Serves kontr_perso rows as a dictionary keyed by their id, with nip as the text, reading through
 * DtvCache on every call. A mode string from GetZleprValue steers the work. It comes from the grid
 * row in Rowindex, the grid's current row while editing, or the selection grid, and is 'K'
 * otherwise. Paging, counting and IndexOf keep only v_kontr_perso rows whose zlepr equals the
 * mode. Searches look in ka_perso for 'P' and 'Z', which differ in the nr_pridep or nr_pridez
 * column, and in kontr for any other value. Lookups by id ignore the mode, and FindString and
 * FindStringExact try columns in the same order, so FindKey can turn typed text into an id.
 */
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dict;

namespace Eden.Src.Cache.Dtv
{
    public class MyDtvKontrPersoDictionary : IMyDictionary
    {
        private readonly MyControlPanel panel;

        /// <summary>
        /// Grid row whose zlepr cell sets the mode; 0 or less means no row, and GetZleprValue falls
        /// back to the edit state or the selection grid.
        /// </summary>
        public int Rowindex { get; set; }

        public MyDtvKontrPersoDictionary(MyControlPanel panel)
        {
            this.panel = panel;
        }

        public bool IsWide => false;
        public bool Filtered => true;

        public bool GetItem(int key, out KeyValuePair<string, string> value)
        {
            // key is a zero-based offset among rows of the current mode; id and nip come from two
            // queries, each reading the mode again. Returns true even past the last row, with both
            // halves null.
            string id = DtvCache.ExecuteScalar($"SELECT id FROM v_kontr_perso WHERE zlepr = $zlepr LIMIT 1 OFFSET {key}", new Dictionary<string, object> { { "zlepr", GetZleprValue() } })?.ToString();
            string nip = DtvCache.ExecuteScalar($"SELECT nip FROM v_kontr_perso WHERE zlepr = $zlepr LIMIT 1 OFFSET {key}", new Dictionary<string, object> { { "zlepr", GetZleprValue() } })?.ToString();
            value = new KeyValuePair<string, string>(id, nip);
            return true;
        }

        public string ListBoxText(string key)
        {
            // Shows nip alone, whatever KontrPersoVarView holds; an empty key or unknown id gives
            // null.
            if (!GetValue(key, out string str))
            {
                return null;
            }
            return str;
        }

        /// <summary>
        /// The id of the row FindString finds: the first whose tax number, reference number or name starts with value.
        /// </summary>
        public string FindKey(string value)
        {
            // FindString returns matched text, not an id, and FindStringExact maps that text back
            // to a kontr_perso id using the same mode. Both calls run with fromSelection false, so
            // the mode comes from Rowindex or the edit state, else 'K'.
            return FindStringExact(FindString(value), false);
        }

        public int IndexOf(KeyValuePair<string, string> item)
        {
            // Row numbers start at 0 among rows of the current mode, so the result is the offset
            // GetItem(int) would use for this id.
            string query = "SELECT ROW_NUMBER() OVER(ORDER BY true) -1 AS rowId, * "
                           + "FROM v_kontr_perso WHERE zlepr = $zlepr";
            string q =$"SELECT rowId FROM ({query}) as z WHERE id = $key LIMIT 1";
            // item.Key is bound as the given string. An id absent from the current mode gives a
            // null scalar, and unboxing that as long throws.
            return (int)(long)DtvCache.ExecuteScalar(q, new Dictionary<string, object> { { "zlepr", GetZleprValue() }, { "key", item.Key } });
        }

        public bool GetItem(string key, out KeyValuePair<string, string> value)
        {
            bool isOk = GetValue(key, out string val);
            value = new KeyValuePair<string, string>(key, val);
            return isOk;
        }

        /// <summary>
        /// COUNT(*) is unboxed as long before narrowing to int, since unboxing a long straight to
        /// int throws.
        /// </summary>
        public int Count => (int)(long)DtvCache.ExecuteScalar("SELECT COUNT(*) FROM v_kontr_perso WHERE zlepr = $zlepr", new Dictionary<string, object> { { "zlepr", GetZleprValue() } });

        public bool GetValue(string key, out string value)
        {
            if (string.IsNullOrEmpty(key))
            {
                value = null;
                return false;
            }

            // Reads by id across all modes; returns false for an empty key or an id with no row.
            var oValue = DtvCache.ExecuteScalar(
                "SELECT nip FROM v_kontr_perso WHERE id = $key LIMIT 1", new Dictionary<string, object> { { "key", key } });
            value = oValue?.ToString();
            return oValue != null;
        }

        public bool GetFormattedValue(string key, out string value) 
        {
            if (string.IsNullOrEmpty(key))
            {
                value = null;
                return false;
            }
            string q;
            // 11 gives nip and skrot joined by a space, 12 gives skrot alone, and any other value
            // gives nip alone. In the first form a NULL in either column makes the whole || result
            // NULL, so the method returns false.
            switch (KontrPersoHelper.KontrPersoVarView)
            {
                case 11:
                    q= "SELECT nip || ' ' || skrot FROM v_kontr_perso WHERE id = $key LIMIT 1";
                    break;
                case 12:
                    q = "SELECT skrot FROM v_kontr_perso WHERE id = $key LIMIT 1";
                    break;
                default:
                    q = "SELECT nip FROM v_kontr_perso WHERE id = $key LIMIT 1";
                    break;
            }
            var oValue = DtvCache.ExecuteScalar(q, new Dictionary<string, object>{{"key", key}});
            value = oValue?.ToString();
            return oValue != null;
        }

        public string FindString(string s, bool fromSelection = false)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }

            var parameters = new Dictionary<string, object> { { "s", s } };
            // The mode chooses the table: 'P' and 'Z' search ka_perso, while any other value, 'K'
            // included, falls through to kontr.
            switch (GetZleprValue(fromSelection))
            {
                case "P":
                    // The ?? runs each query only when the previous one found nothing, so columns
                    // are tried in the order nip, nr_pridep, then 'nazwisko imie'. Example: with s
                    // '12', a nip '1234' wins over a nr_pridep '12', even though the latter
                    // matches exactly.
                    object value = DtvCache.ExecuteScalar(
                                       "SELECT nip FROM ka_perso WHERE nip LIKE $s || '%' LIMIT 1", parameters)
                                   ?? DtvCache.ExecuteScalar(
                                       "SELECT nr_pridep FROM ka_perso WHERE nr_pridep LIKE $s || '%' LIMIT 1", parameters)
                                   ?? DtvCache.ExecuteScalar(
                                       "SELECT nazwisko || ' ' || imie FROM ka_perso WHERE nazwisko || ' ' || imie LIKE $s || '%' LIMIT 1", parameters);
                    return value?.ToString();
                // Same cascade as 'P', with nr_pridez in place of nr_pridep.
                case "Z":
                    value = DtvCache.ExecuteScalar(
                                "SELECT nip FROM ka_perso WHERE nip LIKE $s || '%' LIMIT 1", parameters)
                            ?? DtvCache.ExecuteScalar(
                                "SELECT nr_pridez FROM ka_perso WHERE nr_pridez LIKE $s || '%' LIMIT 1", parameters)
                            ?? DtvCache.ExecuteScalar(
                                "SELECT nazwisko || ' ' || imie FROM ka_perso WHERE nazwisko || ' ' || imie LIKE $s || '%' LIMIT 1", parameters);
                    return value?.ToString();
            }

            // Default mode: nip, nr_kontr, then skrot in kontr, each a prefix match that returns
            // the matched text.
            string q = "SELECT nip FROM kontr WHERE nip LIKE $s || '%' LIMIT 1";
            object o = DtvCache.ExecuteScalar(q, parameters) ?? DtvCache.ExecuteScalar(
                           "SELECT nr_kontr FROM kontr WHERE nr_kontr LIKE $s || '%' LIMIT 1", parameters)
                       ?? DtvCache.ExecuteScalar(
                           "SELECT skrot FROM kontr WHERE skrot LIKE $s || '%' LIMIT 1", parameters);
            return o?.ToString();
        }

        public string FindStringExact(string s, bool fromSelection)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }
            var parameters = new Dictionary<string, object> { { "s", s } };
            switch (GetZleprValue(fromSelection))
            {
                case "P":
                    // Exact matches in the same column order as FindString. The inner LIMIT 1
                    // takes one ka_perso row; if that row has no kontr_perso link, the outer query
                    // finds nothing and the next column is tried.
                    object value = DtvCache.ExecuteScalar(
                                       "SELECT id FROM kontr_perso WHERE id_perso = (SELECT id FROM ka_perso WHERE nip = $s LIMIT 1)", parameters)
                                   ?? DtvCache.ExecuteScalar(
                                       "SELECT id FROM kontr_perso WHERE id_perso = (SELECT id FROM ka_perso WHERE nr_pridep = $s LIMIT 1)", parameters)
                                   ?? DtvCache.ExecuteScalar(
                                       "SELECT id FROM kontr_perso WHERE id_perso = (SELECT id FROM ka_perso WHERE nazwisko || ' ' || imie = $s LIMIT 1)", parameters);
                    return value?.ToString();
                case "Z":
                    value = DtvCache.ExecuteScalar(
                                "SELECT id FROM kontr_perso WHERE id_perso = (SELECT id FROM ka_perso WHERE nip = $s LIMIT 1)", parameters)
                            ?? DtvCache.ExecuteScalar(
                                "SELECT id FROM kontr_perso WHERE id_perso = (SELECT id FROM ka_perso WHERE nr_pridez = $s LIMIT 1)", parameters)
                            ?? DtvCache.ExecuteScalar(
                                "SELECT id FROM kontr_perso WHERE id_perso = (SELECT id FROM ka_perso WHERE nazwisko || ' ' || imie = $s LIMIT 1)", parameters);
                    return value?.ToString();
            }

            // Default mode maps the text through kontr: nip, nr_kontr, then skrot, each giving the
            // kontr_perso row linked to the first kontr row with that exact value.
            object oValue = DtvCache.ExecuteScalar(
                                "SELECT id FROM kontr_perso WHERE id_kontr = (SELECT id FROM kontr WHERE nip = $s LIMIT 1)", parameters)
                            ?? DtvCache.ExecuteScalar(
                                "SELECT id FROM kontr_perso WHERE id_kontr = (SELECT id FROM kontr WHERE nr_kontr = $s LIMIT 1)", parameters)
                            ?? DtvCache.ExecuteScalar(
                                "SELECT id FROM kontr_perso WHERE id_kontr = (SELECT id FROM kontr WHERE skrot = $s LIMIT 1)", parameters);
            return oValue?.ToString();
        }

        /// <summary>
        /// Decides the mode in priority order. Example: Rowindex 3 reads row 3's zlepr even in edit
        /// mode or with fromSelection set.
        /// </summary>
        private string GetZleprValue(bool fromSelection = false)
        {
            if (Rowindex > 0)
            {
                // The ?? turns a null grid or a null cell into DBNull, so both fall back to 'K',
                // as a DBNull cell does.
                var val = panel.Grid?.GetGridCellValue(Rowindex, "zlepr") ?? System.DBNull.Value;
                if (val == System.DBNull.Value)
                {
                    return "K";
                }
                return val.ToString();
            }

            // With Rowindex 0 or less and editing on, the row of the grid's current cell supplies
            // the mode. A null grid short-circuits the whole ?. call, argument included, and
            // yields 'K'.
            if (panel.ControlPanelController.IsEdit)
            {
                var val = panel.Grid?.GetGridCellValue(panel.Grid.CurrentCell.RowIndex, "zlepr") ?? System.DBNull.Value;
                if (val == System.DBNull.Value)
                {
                    return "K";
                }
                return val.ToString();
            }

            // Only callers passing fromSelection take the mode from the selection grid; otherwise,
            // and when no selection grid exists, the mode is 'K'.
            if (fromSelection && panel.MySelectionGrid != null)
            {
                return panel.MySelectionGrid.GetZleprValue();
            }
            return "K";
        }

        public bool Contains(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }
            // Counts kontr_perso rows with this id regardless of mode, unboxing the COUNT as long.
            return (long) DtvCache.ExecuteScalar("SELECT COUNT(*) FROM kontr_perso WHERE id = $key", new Dictionary<string, object> { { "key", key } }) > 0;
        }

        public IEnumerable<string> FindMatches(IEnumerable<string> values, bool ignoreCase = true)
        {
            // Concatenates per-value results without removing ids found by more than one value.
            return values.SelectMany(x => FindMatches(x, ignoreCase));
        }

        public IEnumerable<string> FindMatches(string s, bool ignoreCase = true, bool fromSelection = false)
        {
            IEnumerable<object> values;
            var parameters = new Dictionary<string, object> { { "s", s } };
            switch (GetZleprValue(fromSelection))
            {
                case "P":
                    // Union merges the three id lists and drops repeats, so a row whose nip and
                    // name both contain s is returned once, with ids from the nip query first.
                    values =
                        DtvCache.ExecuteScalars(
                                "SELECT id FROM kontr_perso WHERE id_perso IN (SELECT id FROM ka_perso WHERE nip LIKE '%' || $s || '%')", parameters)
                            .Union(
                                DtvCache.ExecuteScalars(
                                    "SELECT id FROM kontr_perso WHERE id_perso IN (SELECT id FROM ka_perso WHERE nr_pridep LIKE '%' || $s || '%')", parameters))
                            .Union(
                                DtvCache.ExecuteScalars(
                                    "SELECT id FROM kontr_perso WHERE id_perso IN (SELECT id FROM ka_perso WHERE nazwisko || ' ' || imie LIKE '%' || $s || '%')", parameters));
                    break;
                case "Z":
                    // In this branch every matching person contributes, as in the "P" branch.
                    values =
                        DtvCache.ExecuteScalars(
                                "SELECT id FROM kontr_perso WHERE id_perso IN (SELECT id FROM ka_perso WHERE nip LIKE '%' || $s || '%')", parameters)
                            .Union(
                                DtvCache.ExecuteScalars(
                                    "SELECT id FROM kontr_perso WHERE id_perso IN (SELECT id FROM ka_perso WHERE nr_pridez LIKE '%' || $s || '%')", parameters))
                            .Union(
                                DtvCache.ExecuteScalars(
                                    "SELECT id FROM kontr_perso WHERE id_perso IN (SELECT id FROM ka_perso WHERE nazwisko || ' ' || imie LIKE '%' || $s || '%')", parameters));
                    break;
                default:
                    // Default mode searches kontr by nip, nr_kontr and skrot and maps each kontr
                    // id to kontr_perso ids through IN, so one kontr row can bring several ids.
                    values =
                        DtvCache.ExecuteScalars(
                                "SELECT id FROM kontr_perso WHERE id_kontr IN (SELECT id FROM kontr WHERE nip LIKE '%' || $s || '%')", parameters)
                            .Union(
                                DtvCache.ExecuteScalars(
                                    "SELECT id FROM kontr_perso WHERE id_kontr IN (SELECT id FROM kontr WHERE nr_kontr LIKE '%' || $s || '%')", parameters))
                            .Union(
                                DtvCache.ExecuteScalars(
                                    "SELECT id FROM kontr_perso WHERE id_kontr IN (SELECT id FROM kontr WHERE skrot LIKE '%' || $s || '%')", parameters));
                    break;
            }
            return values.Select(x => x?.ToString());
        }

        public IEnumerable<string> FindMatchesStartsWith(IEnumerable<string> values, bool ignoreCase = true, bool fromSelection = false)
        {
            // Parameters s0, s1 and so on are built once and shared by all three queries of the
            // chosen branch, since each query's OR list refers to the same names.
            var list = values.ToList();
            var parameters = new Dictionary<string, object>();
            for (int i = 0; i < list.Count; i++)
            {
                parameters["s" + i] = list[i];
            }
            IEnumerable<string> parts;
            string statement;
            IEnumerable<object> ids1;
            IEnumerable<object> ids2;
            IEnumerable<object> ids3;
            IEnumerable<object> results;
            switch (GetZleprValue(fromSelection))
            {
                case "P":
                    // Example: values ['ab', '12'] give "nip LIKE $s0 || '%' OR nip LIKE $s1 ||
                    // '%'", so a person matches when nip starts with either value.
                    parts = list.Select((x, i) => "nip LIKE $s" + i + " || '%'");
                    statement = string.Join(" OR ", parts);
                    ids1 = DtvCache.ExecuteScalars("SELECT id FROM kontr_perso WHERE id_perso IN (SELECT id FROM ka_perso WHERE " + statement + ")", parameters);

                    parts = list.Select((x, i) => "nr_pridep LIKE $s" + i + " || '%'");
                    statement = string.Join(" OR ", parts);
                    ids2 = DtvCache.ExecuteScalars("SELECT id FROM kontr_perso WHERE id_perso IN (SELECT id FROM ka_perso WHERE " + statement + ")", parameters);

                    parts = list.Select((x, i) => "nazwisko || ' ' || imie LIKE $s" + i + " || '%'");
                    statement = string.Join(" OR ", parts);
                    ids3 = DtvCache.ExecuteScalars("SELECT id FROM kontr_perso WHERE id_perso IN (SELECT id FROM ka_perso WHERE " + statement + ")", parameters);
                    results = ids1.Union(ids2).Union(ids3);
                    break;
                case "Z":
                    parts = list.Select((x, i) => "nip LIKE $s" + i + " || '%'");
                    statement = string.Join(" OR ", parts);
                    ids1 = DtvCache.ExecuteScalars("SELECT id FROM kontr_perso WHERE id_perso IN (SELECT id FROM ka_perso WHERE " + statement + ")", parameters);

                    // Same as 'P', with nr_pridez as the second column.
                    parts = list.Select((x, i) => "nr_pridez LIKE $s" + i + " || '%'");
                    statement = string.Join(" OR ", parts);
                    ids2 = DtvCache.ExecuteScalars("SELECT id FROM kontr_perso WHERE id_perso IN (SELECT id FROM ka_perso WHERE " + statement + ")", parameters);

                    parts = list.Select((x, i) => "nazwisko || ' ' || imie LIKE $s" + i + " || '%'");
                    statement = string.Join(" OR ", parts);
                    ids3 = DtvCache.ExecuteScalars("SELECT id FROM kontr_perso WHERE id_perso IN (SELECT id FROM ka_perso WHERE " + statement + ")", parameters);

                    results = ids1.Union(ids2).Union(ids3);
                    break;
                default:
                    // Default mode tests kontr columns and links through id_kontr instead of
                    // id_perso.
                    parts = list.Select((x, i) => "nip LIKE $s" + i + " || '%'");
                    statement = string.Join(" OR ", parts);
                    ids1 = DtvCache.ExecuteScalars("SELECT id FROM kontr_perso WHERE id_kontr IN (SELECT id FROM kontr WHERE " + statement + ")", parameters);

                    parts = list.Select((x, i) => "nr_kontr LIKE $s" + i + " || '%'");
                    statement = string.Join(" OR ", parts);
                    ids2 = DtvCache.ExecuteScalars("SELECT id FROM kontr_perso WHERE id_kontr IN (SELECT id FROM kontr WHERE " + statement + ")", parameters);

                    parts = list.Select((x, i) => "skrot LIKE $s" + i + " || '%'");
                    statement = string.Join(" OR ", parts);
                    ids3 = DtvCache.ExecuteScalars("SELECT id FROM kontr_perso WHERE id_kontr IN (SELECT id FROM kontr WHERE " + statement + ")", parameters);

                    // Union drops ids found by more than one column and keeps the nip matches
                    // first.
                    results = ids1.Union(ids2).Union(ids3);
                    break;
            }
            return results.Select(x => x?.ToString());
        }
    }
}

/*
 * Splits one logical dictionary into groups keyed by a filter string, so lookups see only the
 * entries valid for the current context. Callers fill FilterFields and add entries with MyAdd
 * under a precomputed filter string. Every lookup then rebuilds that string from grid cells, panel
 * values or interview answers and delegates to the matching group. Because nothing is cached,
 * results change as the row or panel values change. FindMatches and FindMatchesStartsWith are the
 * exception and search across all groups.
 */
using Eden.Src.Gui.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Eden.Src.Gui.Dict
{
    public class MyFilteredDictionary : MyDictionary
    {
        /// <summary>
        /// Supplies a panel value by mapping name when Rowindex is zero or below. The short
        /// constructor binds it to the panel controller, which is queried on each call.
        /// </summary>
        private readonly Func<string, object> cellValueProvider;
        /// <summary>
        /// Groups keyed by the exact filter string they were added under. A lookup only reaches a
        /// group whose key equals the string GetActualFilterValue builds at that moment.
        /// </summary>
        private readonly Dictionary<string, MyNotFilteredDictionary> items;
        /// <summary>
        /// Ordered mapping names whose current values form the filter key. Names starting with ':'
        /// are read from the form's Interview rather than from cells.
        /// </summary>
        private readonly List<string> filterFields;

        public MyFilteredDictionary(MyControlPanel panel, short varView = 0) : this(panel, mappingName => panel.ControlPanelController.GetCellValue(mappingName), varView)
        {
        }
        public MyFilteredDictionary(MyControlPanel panel, Func<string, object> cellValueProvider, short varView = 0)
            : base(panel, varView)
        {
            this.cellValueProvider = cellValueProvider;
            items = new Dictionary<string, MyNotFilteredDictionary>();
            filterFields = new List<string>();
        }

        /// <summary>
        /// Appends item to the group for filterValue, creating the group with this panel and
        /// varView on first use. filterValue must follow the comma-prefixed format
        /// GetActualFilterValue produces, e.g. ",A,K", or lookups will never reach it.
        /// </summary>
        public void MyAdd(string filterValue, KeyValuePair<string, string> item)
        {
            MyNotFilteredDictionary target;
            if (items.TryGetValue(filterValue, out target))
            {
                target.MyAdd(item);
            }
            else
            {
                target = new MyNotFilteredDictionary(panel, varView);
                target.MyAdd(item);
                items.Add(filterValue, target);
            }
        }

        /// <summary>
        /// Same grouping as the two-argument overload, but passes opis through to the group's
        /// MyAdd.
        /// </summary>
        public void MyAdd(string filterValue, KeyValuePair<string, string> item, string opis)
        {
            MyNotFilteredDictionary target;
            if (items.TryGetValue(filterValue, out target))
            {
                target.MyAdd(item, opis);
            }
            else
            {
                target = new MyNotFilteredDictionary(panel, varView);
                target.MyAdd(item, opis);
                items.Add(filterValue, target);
            }
        }

        /// <summary>
        /// Builds the current filter key by putting a comma before each field's value. Example:
        /// fields kod and zlepr, Rowindex 0, and the provider returns "A" and null, giving ",A,K".
        /// An empty field list gives an empty string.
        /// </summary>
        protected string GetActualFilterValue()
        {
            StringBuilder result = new StringBuilder();
            foreach (var mappingName in filterFields)
            {
                // Indexing the first character requires every field name to be non-empty.
                if (mappingName[0] == ':')
                {
                    if (panel.MyForm.Interview.ContainsKey(mappingName))
                    {
                        result.Append(',').Append(panel.MyForm.Interview[mappingName]);
                    }
                    else
                    {
                        // A missing interview answer is only logged and adds no segment, so the
                        // key comes out with fewer parts than one built with the answer present.
                        Console.WriteLine("GetActualFilterValue : Filtr nie zanleiony : " + mappingName);
                    }
                    continue;
                }

                // A positive Rowindex reads the cell from that grid row; when there is no grid,
                // the value counts as DBNull.
                if (Rowindex > 0)
                {
                    var value = panel.Grid?.GetGridCellValue(Rowindex, mappingName) ?? DBNull.Value;
                    if (value == DBNull.Value || value == null)
                    {
                        // An empty zlepr is keyed as K instead of an empty segment.
                        if (mappingName == "zlepr")
                        {
                            result.Append(',').Append('K');
                            continue;
                        }
                    }

                    // DBNull reaches the else branch but prints as an empty string, so null and
                    // DBNull both yield a bare comma.
                    if (value == null)
                    {
                        result.Append(',');
                    }
                    else
                    {
                        result.Append(',').Append(value);
                    }
                }
                else
                {
                    // With no grid row the value comes from cellValueProvider, with the same zlepr
                    // and empty-value rules as the grid branch.
                    var value = cellValueProvider(mappingName);
                    if (value == DBNull.Value || value == null)
                    {
                        if (mappingName == "zlepr")
                        {
                            result.Append(',').Append('K');
                            continue;
                        }
                    }

                    if (value == null)
                    {
                        result.Append(',');
                    }
                    else
                    {
                        result.Append(',').Append(value);
                    }
                }
            }
            return result.ToString();
        }

        public List<string> FilterFields
        {
            get
            {
                return filterFields;
            }
        }

        /// <summary>
        /// This and the lookups below rebuild the filter key on every call and delegate to that
        /// group. When no group matches they return null, false, 0 or -1.
        /// </summary>
        public override string FindStringExact(string s, bool fromSelection)
        {
            string filterValue = GetActualFilterValue();
            MyNotFilteredDictionary target;
            if (items.TryGetValue(filterValue, out target))
            {
                return target.FindStringExact(s, fromSelection);
            }
            return null;
        }

        public override bool GetValue(string key, out string value)
        {
            value = null;
            string filterValue = GetActualFilterValue();
            MyNotFilteredDictionary target;
            if (items.TryGetValue(filterValue, out target))
            {
                return target.GetValue(key, out value);
            }
            return false;
        }

        public override bool GetItem(string key, out KeyValuePair<string, string> value)
        {
            string filterValue = GetActualFilterValue();
            MyNotFilteredDictionary target;
            if (items.TryGetValue(filterValue, out target))
            {
                return target.GetItem(key, out value);
            }
            // With no matching group, the out value is the default pair with a null key and value.
            value = new KeyValuePair<string, string>();
            return false;
        }

        public override bool GetItem(int index, out KeyValuePair<string, string> value)
        {
            string filterValue = GetActualFilterValue();
            MyNotFilteredDictionary target;
            if (items.TryGetValue(filterValue, out target))
            {
                return target.GetItem(index, out value);
            }
            value = new KeyValuePair<string, string>();
            return false;
        }

        public override string ListBoxText(string key)
        {
            string filterValue = GetActualFilterValue();
            MyNotFilteredDictionary target;
            if (items.TryGetValue(filterValue, out target))
            {
                return target.ListBoxText(key);
            }
            return null;
        }

        public override string FindString(string s, bool fromSelection = false)
        {
            string filterValue = GetActualFilterValue();
            MyNotFilteredDictionary target;
            if (items.TryGetValue(filterValue, out target))
            {
                return target.FindString(s);
            }
            return null;
        }

        public override string FindKey(string value)
        {
            string filterValue = GetActualFilterValue();
            MyNotFilteredDictionary target;
            if (items.TryGetValue(filterValue, out target))
            {
                return target.FindKey(value);
            }
            return null;
        }

        public override bool IsWide
        {
            get
            {
                string filterValue = GetActualFilterValue();
                MyNotFilteredDictionary target;
                return items.TryGetValue(filterValue, out target) && target.IsWide;
            }
        }

        public override bool MyContains(string key)
        {
            string filterValue = GetActualFilterValue();
            MyNotFilteredDictionary target;
            return items.TryGetValue(filterValue, out target) && target.MyContains(key);
        }

        /// <summary>
        /// Counts only the group for the current filter, or 0 when none matches.
        /// </summary>
        public override int Count
        {
            get
            {
                string filterValue = GetActualFilterValue();
                MyNotFilteredDictionary target;
                if (items.TryGetValue(filterValue, out target))
                {
                    return target.Count;
                }
                return 0;
            }
        }

        public override int MyIndexOf(KeyValuePair<string, string> item)
        {
            string filterValue = GetActualFilterValue();
            MyNotFilteredDictionary target;
            if (items.TryGetValue(filterValue, out target))
            {
                return target.MyIndexOf(item);
            }
            return -1;
        }

        /// <summary>
        /// Keys each pair by its Key for the inherited KeyedCollection.
        /// </summary>
        protected override string GetKeyForItem(KeyValuePair<string, string> item)
        {
            return item.Key;
        }

        /// <summary>
        /// Always true, marking results as dependent on the current filter context.
        /// </summary>
        public override bool Filtered
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Unlike the lookups above, this ignores the current filter and searches every group.
        /// Results are concatenated in the dictionary's enumeration order, with duplicates across
        /// groups kept.
        /// </summary>
        public override IEnumerable<string> FindMatches(string value,
            bool ignoreCase = true, bool fromSelection = false)
        {
            return items.SelectMany(x => x.Value.FindMatches(value, ignoreCase));
        }

        public override IEnumerable<string> FindMatchesStartsWith(string value,
            bool ignoreCase = true)
        {
            // Searches every group regardless of the current filter, like FindMatches.
            return items.SelectMany(x => x.Value.FindMatchesStartsWith(value, ignoreCase));
        }
    }
}

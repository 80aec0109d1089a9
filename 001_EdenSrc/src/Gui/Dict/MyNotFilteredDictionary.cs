/*
 * Keyed list of key and text pairs for combo columns: the key comes from a "v" column, the text
 * from "k", and any "o" text is kept in opisy. Each item is held twice. The keyed collection
 * answers key lookups, and the list l keeps insertion order for the text searches. MyAdd adds to
 * both in step. Failed lookups return null or false, or throw, depending on the member.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Text;

namespace Eden.Src.Gui.Dict
{
    public class MyNotFilteredDictionary : MyDictionary
    {
        public MyNotFilteredDictionary(Controls.MyControlPanel panel, short varView = 0)
            : base(panel, varView)
        {
            l = new List<KeyValuePair<string, string>>();
            opisy = new Dictionary<string, string>();
        }

        public MyNotFilteredDictionary(DataTable dt, Controls.MyControlPanel panel, short varView = 0) : base(panel, varView)
        {
            l = new List<KeyValuePair<string, string>>();
            opisy = new Dictionary<string, string>();
            var initializedForHeaderOpis = false;
            var hasOpis = false;
            foreach (DataRow d in dt.Rows)
            {
                if (!initializedForHeaderOpis)
                {
                    initializedForHeaderOpis = true;
                    // The "o" column is checked once, on the first row. An empty table adds
                    // nothing.
                    hasOpis = dt.Columns["o"] != null;
                }
                var item = new KeyValuePair<string, string>(d["v"].ToString(), d["k"].ToString());
                try
                {
                    // A repeated "v" key is skipped silently, so the first row with that key wins.
                    if (!Contains(item.Key))
                        if (hasOpis)
                            MyAdd(item, d["o"].ToString());
                        else
                            MyAdd(item);
                }
                catch (Exception e)
                {
                    // A failed add is shown to the user, and the remaining rows are still loaded.
                    Dialogs.Messages.ShowError("Błąd przy wypełnianiu selekcji", e, true);
                }
            }
        }

        /// <summary>
        /// Copy of the items in insertion order, searched by the Find methods.
        /// </summary>
        readonly List<KeyValuePair<string, string>> l;
        /// <summary>
        /// Keyed by item key. Only items added together with an opis text have an entry here.
        /// </summary>
        readonly Dictionary<string, string> opisy;

        protected override string GetKeyForItem(KeyValuePair<string, string> item)
        {
            // Items are keyed by their Key, the "v" value, so two items with the same Key cannot
            // both be added.
            return item.Key;
        }

        public void MyAdd(KeyValuePair<string, string> item)
        {
            // Add throws on a duplicate key before l is touched, so the list and the collection
            // stay aligned.
            Add(item);
            l.Add(item);
        }

        public void MyAdd(KeyValuePair<string, string> item, string opis)
        {
            Add(item);
            l.Add(item);
            opisy.Add(item.Key, opis);
        }

        public override string FindString(string s, bool fromSelection = false)
        {
            // Finds the first item in insertion order whose text starts with s, case-sensitive,
            // and returns that text. It returns null when nothing matches, because Find then
            // yields a default pair.
            return l.Find(item => item.Value.StartsWith(s, false, System.Globalization.CultureInfo.CurrentCulture)).Value;
        }

        public override string FindKey(string value)
        {
            // Same prefix search, but case-insensitive and returning the key instead of the text.
            return l.Find(item => item.Value.StartsWith(value, true, System.Globalization.CultureInfo.CurrentCulture)).Key;
        }

        public override string FindStringExact(string value, bool fromSelection)
        {
            // An entry's text ending in a space (an agreement with no number) matches its text as a cell trims it.
            return l.Find(item => item.Value?.Trim() == value?.Trim()).Key;
        }

        public override string ListBoxText(string key)
        {
			// A missing key throws from the indexer.
			StringBuilder builder = new StringBuilder(this[key].Value);
			if (opisy.ContainsKey(key))
				builder.Append("\t").Append(opisy[key]);
            return builder.ToString();
        }

        public override bool IsWide { get { return opisy.Count > 0; } }

        public override bool MyContains(string key)
        {
			// The keyed collection's own lookup: MyDictionary.Contains and IndexOf come back here.
			return ((KeyedCollection<string, KeyValuePair<string, string>>)this).Contains(key);
        }

        public override bool GetValue(string key, out string value)
        {
            value = null;
            // For varView 11 or 12, the key padded with three or two trailing spaces is tried
            // first. Under 11, "1234567890" is tried as "1234567890   ". The plain key is the
            // fallback.
            if (varView == 11 || varView == 12) {
                string nip = varView == 11 ?  key + "   " : key + "  ";
                if (Contains(nip)) {
                    value = this[nip].Value;
                    return true;
                }
            }
            if (Contains(key))
            {
                value = this[key].Value;
                return true;
            }
            return false;
        }

        public override bool GetItem(string key, out KeyValuePair<string,string> value)
        {
            if (Contains(key))
            {
                value = this[key];
                return true;
            }
            value = default(KeyValuePair<string, string>);
            return false;
        }

        public override bool GetItem(int index, out KeyValuePair<string,string> value)
        {
            // An index outside 0 to Count-1 throws; any other index reports true.
            value = ((Collection<KeyValuePair<string, string>>)this)[index];
            return true;
        }

        public override int Count
        {
            get { return ((Collection<KeyValuePair<string, string>>)this).Count; }
        }

        public override int MyIndexOf(KeyValuePair<string,string> item)
		{
			return ((Collection<KeyValuePair<string, string>>)this).IndexOf(item);
		}

		public override bool Filtered => false;

		public override IEnumerable<string> FindMatches(string value, bool ignoreCase = true, bool fromSelection = false)
		{
            var type = ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture;
            // Matches the text anywhere in the value. Keys are trimmed and then deduplicated, so
            // "12" and "12 " come back once as "12".
            return l.FindAll(item => item.Value.IndexOf(value, type) >= 0).Select(x => x.Key.Trim()).Distinct();
		}

		public override IEnumerable<string> FindMatchesStartsWith(string value, bool ignoreCase = true)
		{
			var type = ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture;
			// An IndexOf of 0 means a prefix match, and an empty value matches every item.
			return l.FindAll(item => item.Value.IndexOf(value, type) == 0).Select(x => x.Key.Trim()).Distinct();
		}

        public string GetOpis(string key)
        {
			// Throws KeyNotFoundException when the key has no opis.
			return opisy[key];
		}
	}
}

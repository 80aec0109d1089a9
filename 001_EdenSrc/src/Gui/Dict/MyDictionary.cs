/*
 * Defines the abstract base for lookup dictionaries of string key/value pairs tied to a control
 * panel. Contains and IndexOf forward to the abstract MyContains and MyIndexOf, so each subclass
 * decides membership and position itself. The multi-value FindMatches overloads build their
 * results from the single-value versions that subclasses implement.
 */
using Eden.Src.Gui.Controls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Eden.Src.Gui.Dict
{
    public abstract class MyDictionary : KeyedCollection<string, KeyValuePair<string, string>>, IMyDictionary
    {
        protected MyControlPanel panel;
        /// <summary>
        /// Display variant fixed at construction; MyFilteredDictionary passes it on to every group
        /// dictionary it creates.
        /// </summary>
        protected readonly short varView;
        /// <summary>
        /// Grid row the lookup applies to; MyFilteredDictionary reads filter values from grid cells
        /// only when this is above zero.
        /// </summary>
        public int Rowindex { get; set; }
        public abstract string FindStringExact(string s, bool fromSelection);

        public abstract bool GetValue(string key, out string value);

        /// <summary>
        /// Defaults to the raw value; subclasses override this where the displayed form differs.
        /// </summary>
        public virtual bool GetFormattedValue(string key, out string value)
        {
            return GetValue(key, out value);
        }

        public abstract string ListBoxText(string key);

        public abstract string FindString(string s, bool fromSelection = false);

        public abstract string FindKey(string value);

        public abstract bool IsWide { get; }

        public bool Contains(string key)
        {
            return MyContains(key);
        }

        public int IndexOf(KeyValuePair<string, string> item)
        {
            return MyIndexOf(item);
        }

        public abstract bool MyContains(string key);

        public abstract int MyIndexOf(KeyValuePair<string, string> item);

        public abstract bool GetItem(string key, out KeyValuePair<string, string> value);
        public abstract bool GetItem(int key, out KeyValuePair<string, string> value);

        public abstract int Count { get; }

        public abstract bool Filtered { get; }

        public abstract IEnumerable<string> FindMatches(string value, bool ignoreCase = true,
            bool fromSelection = false);

        public abstract IEnumerable<string> FindMatchesStartsWith(string value,
            bool ignoreCase = true);

        public IEnumerable<string> FindMatches(IEnumerable<string> values, bool ignoreCase = true)
        {
            // Deferred: nothing is searched until the result is enumerated. Matches are
            // concatenated in input order with duplicates kept, and each inner call uses the
            // default fromSelection of false.
            return values.SelectMany(x => FindMatches(x, ignoreCase));
        }

        public IEnumerable<string> FindMatchesStartsWith(IEnumerable<string> values,
               bool ignoreCase = true, bool fromSelection = false)
        {
            return values.SelectMany(x => FindMatchesStartsWith(x, ignoreCase));
        }

        protected MyDictionary(MyControlPanel panel, short varView = 0)
        {
            this.panel = panel;
            this.varView = varView;
        }
    }
}

/*
 * Declares a string-keyed dictionary for list controls: items are fetched by index or key, values
 * are read Try-style through out parameters, and text is searched by prefix, by exact match or for
 * all matches.
 */
using System.Collections.Generic;

namespace Eden.Src.Gui.Dict {
    public interface IMyDictionary {
        bool GetItem(int key, out KeyValuePair<string, string> value);
        string ListBoxText(string key);
        string FindKey(string value);
        int IndexOf(KeyValuePair<string, string> item);
        bool GetItem(string key, out KeyValuePair<string, string> value);
        int Count { get; }
        bool IsWide { get; }
        int Rowindex { get; set; }
        bool GetValue(string key, out string value);
        bool GetFormattedValue(string key, out string value);
        /// <summary>
        /// fromSelection defaults to false here and in FindMatches. Optional defaults bind at the
        /// call site, so changing them requires callers to be recompiled.
        /// </summary>
        string FindString(string s, bool fromSelection = false);
        string FindStringExact(string s, bool fromSelection = false);
        bool Contains(string key);
        bool Filtered { get; }

        /// <summary>
        /// ignoreCase defaults to true in all three FindMatches overloads.
        /// </summary>
        IEnumerable<string> FindMatches(string value, bool ignoreCase = true, bool fromSelection = false);
        IEnumerable<string> FindMatches(IEnumerable<string> values, bool ignoreCase = true);
        IEnumerable<string> FindMatchesStartsWith(IEnumerable<string> values, bool ignoreCase = true, bool fromSelection = false);
    }
}

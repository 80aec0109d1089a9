/*
 * Declares a cache with load, save and clear operations, plus a CacheCleared event for
 * subscribers.
 */
using Eden.Src.Gui.Dict;
using Eden.Src.Gui.Controls;
using System;

namespace Eden.Src.Cache.Providers {
    public interface ICacheProvider {
        void Load();
        void Save();
        void Clear(bool force = false);

        /// <summary>
        /// Fills myDictionary for a grid combo column from the select, reading cell values through
        /// the callback; the bool reports success.
        /// </summary>
        bool LoadGridComboColumnData(string select,
                                     MyControlPanel panel, string cellType, out IMyDictionary myDictionary,
                                     string mappingName, string panelName, Func<string, object> cellValueProvider);

        string LastDate { set; }

        event Action CacheCleared;
    }
}

/*
 * Keeps a two-level table keyed first by keyT and then by keyV, where each entry is an array
 * holding the two keys in its first two slots and the values after them. DTVAdd creates entries or
 * adds new values element-wise into existing ones, and DTVRead fetches one slot by index.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eden.Src.AlgorEngine
{
    public static partial class DtvHelper
    {
        public static void DTVAdd(IDictionary<string, IDictionary<string, object[]>> dtv, string keyT, string keyV, params object[] item)
        {
            IDictionary<string, object[]> subDtv;
            if (dtv.TryGetValue(keyT, out subDtv))
            {
                dynamic[] param;
                if (subDtv.TryGetValue(keyV, out param))
                {
                    // A later call for the same keys must pass exactly Length minus 2 values;
                    // otherwise it shows a message and leaves the entry unchanged.
                    if (param.Length != item.Length + 2)
                    {
                        Eden.Src.Gui.Dialogs.Messages.ShowMessage(string.Format("DTVAdd : niezgodna liczba parametrów {0} <> {1}", item.Length, param.Length), "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    for (int i = 0; i < item.Length; i++)
                    {
                        // Slot i+2 pairs with item[i], and pairs that fail IsValidType are
                        // skipped; the dynamic += picks its operation at run time from the actual
                        // value types.
                        if (IsValidType(param[i + 2]) && IsValidType((dynamic)item[i]))
                        {
                            param[i + 2] += (dynamic)item[i];
                        }
                    }
                }
                else
                {
                    // For example, keys "a","b" with items 1,2 are stored as ["a","b",1,2].
                    subDtv[keyV] = new object[] {keyT, keyV }.Concat(item).ToArray();
                }
            }
            else
            {
                dtv[keyT] = new Dictionary<string, object[]> { { keyV, new object[] {keyT, keyV }.Concat(item).ToArray() } };
            }
        }

        public static object DTVRead(IDictionary<string, IDictionary<string, object[]>> dtv, string keyT, string keyV, int k)
        {
            if (dtv.ContainsKey(keyT) && dtv[keyT].ContainsKey(keyV))
            {
                int param = dtv[keyT][keyV].Length;
                // Because k must be above 0, slot 0 (keyT) is never returned; missing keys or an
                // out-of-range k give an empty string.
                if (k > 0 && k < param)
                {
                    return dtv[keyT][keyV][k];
                }
            }
            return string.Empty;
        }
    }
}

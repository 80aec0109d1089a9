/*
 * Deletes entries from a two-level dictionary: outer entries by exact key, or by prefix when the
 * key ends in an asterisk, or one inner entry by both keys. Absent keys are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eden.Src.AlgorEngine
{
    public static partial class DtvHelper
    {
        public static void DTVRemove(IDictionary<string, IDictionary<string, object[]>> dtv, string keyT)
        {
            if (keyT.EndsWith("*"))
            {
                var keyRep = keyT.Replace("*", "");
                // Matching keys are copied to a list first so that removing them doesn't disturb
                // the enumeration.
                foreach (var tKey in dtv.Where(kvt => kvt.Key.StartsWith(keyRep)).Select(tt => tt.Key).ToList())
                {
                    dtv.Remove(tKey);
                }
            }
            else if (dtv.ContainsKey(keyT))
                dtv.Remove(keyT);
        }

        public static void DTVRemove(IDictionary<string, IDictionary<string, object[]>> dtv, string keyT, string keyV)
        {
            if (dtv.ContainsKey(keyT) && dtv[keyT].ContainsKey(keyV))
                dtv[keyT].Remove(keyV);
        }
    }
}

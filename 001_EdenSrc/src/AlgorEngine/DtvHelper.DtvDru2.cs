/*
 * Builds two string arrays from DTV table rows and passes them to MyImageHelper.DruP: a header
 * made of format1 plus the row columns picked by the tableKol1 array, and a body made of format2
 * plus the columns picked by tableKol2. A keyT ending in "*" selects every table whose key starts
 * with the rest of keyT; any other keyT names one table. Nothing is sent if either format is in
 * DisabledDruFormats or either column array is missing.
 */
using Eden.Src.AlgorRuntime;
using System;
using System.Linq;

namespace Eden.Src.AlgorEngine {
    public static partial class DtvHelper {
        public static void DTVDru2(IAlgorRuntime runtime, string keyT, string format1, string tableKol1, string format2, string tableKol2) {
            // Both formats are checked before any variable lookup, so a disabled format skips the
            // method without side effects.
            if (runtime.DisabledDruFormats.Contains(format1)) return;
            if (runtime.DisabledDruFormats.Contains(format2)) return;

            dynamic tableKolTmp1 = runtime.GetArrayVariableValue(tableKol1);

            // A missing column array shows a message and ends the call before anything is passed
            // to DruP.
            if (tableKolTmp1 == null) {
                Gui.Dialogs.Messages.ShowMessage("Brak tabeli kolumn dla DTVDru");
                return;
            }
            // One extra slot holds the format at index 0; for example, tableKol1 = [2, -1] gives
            // length 3 and a header of [format1, row.Value[2], ""].
            dynamic len1 = tableKolTmp1.Length + 1;

            dynamic tableKolTmp2 = runtime.GetArrayVariableValue(tableKol2);

            if (tableKolTmp2 == null) {
                Gui.Dialogs.Messages.ShowMessage("Brak tabeli kolumn dla DTVDru");
                return;
            }
            dynamic len2 = tableKolTmp2.Length + 1;

            // The arrays are created once and reused for every row, and each row rewrites every
            // slot after index 0.
            dynamic[] headerFormats = new dynamic[len1];
            dynamic[] bodyFormats = new dynamic[len2];

            headerFormats[0] = format1;
            bodyFormats[0] = format2;

            if (keyT.EndsWith("*")) {
                // Replace strips every asterisk, so "AB*" becomes the prefix "AB".
                keyT = keyT.Replace("*", "");
                foreach (var tableEntry in runtime.GetDtv((x) => x.StartsWith(keyT))) {
                    var tableN = tableEntry.Key;
                    foreach (var row in runtime.GetDtv(tableN)) {
                        int i = 0;
                        foreach (dynamic headerI in tableKolTmp1) {
                            i++;
                            // A negative column index leaves that slot as an empty string instead
                            // of reading the row.
                            if (headerI >= 0) {
                                headerFormats[i] = row.Value[headerI];
                            } else {
                                headerFormats[i] = "";
                            }
                        }
                        i = 0;
                        foreach (dynamic bodyI in tableKolTmp2) {
                            i++;
                            if (bodyI >= 0) {
                                bodyFormats[i] = row.Value[bodyI];
                            } else {
                                bodyFormats[i] = "";
                            }
                        }
                        // Null values become empty strings. In this prefix branch the body goes to
                        // DruP for every row, with no "NULL" check.
                        MyImageHelper.DruP(runtime, headerFormats.Select(x => x != null ? x.ToString() : string.Empty).Cast<string>().ToArray());
                        MyImageHelper.DruP(runtime, bodyFormats.Select(x => x != null ? x.ToString() : string.Empty).Cast<string>().ToArray());
                    }
                }
            } else {
                foreach (var row in runtime.GetDtv(keyT)) {
                    int i = 0;
                    foreach (dynamic headerI in tableKolTmp1) {
                        i++;
                        if (headerI >= 0) {
                            headerFormats[i] = row.Value[headerI];
                        } else {
                            headerFormats[i] = "";
                        }
                    }
                    MyImageHelper.DruP(runtime, headerFormats.Select(x => x != null ? x.ToString() : string.Empty).Cast<string>().ToArray());
                    bool show = false;
                    i = 0;
                    foreach (dynamic bodyI in tableKolTmp2) {
                        i++;
                        if (bodyI >= 0) {
                            bodyFormats[i] = row.Value[bodyI];
                            // The body goes to DruP only when at least one selected body column
                            // holds something other than the string "NULL".
                            if (!"NULL".Equals((object)bodyFormats[i])) show = true;
                        } else {
                            bodyFormats[i] = "";
                        }
                    }
                    if (show) {
                        MyImageHelper.DruP(runtime, bodyFormats.Select(x => x != null ? x.ToString() : string.Empty).Cast<string>().ToArray());
                    }
                }
            }
        }
    }
}

/*
 * Reads a named table from the runtime's report data, splits each row's chosen columns into one or
 * more line groups, and sends each group to MyImageHelper's DruY or DruP calls tagged with a
 * format name. The arguments arrive by position in item: source table key, format names with an
 * optional "|N" mode, column index list, target spec, and two "T" flags that fold negative amounts
 * into paired columns. While walking the rows it also accumulates per-key totals into a target
 * table and a "Stopka" footer. It writes both back into the same report dictionary, so a call
 * changes shared runtime data as well as emitting output. The first group of a row sets a line
 * shift that later groups use to reposition through LineMove.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.AlgorRuntime;
using Newtonsoft.Json;
using System.Data;
using Eden;
using QualaTro.Algor;
using Npgsql;
using System.Reflection.Emit;
using Eden.Src.Gui.Dialogs;
using System.Windows.Forms;

namespace Eden.Src.AlgorEngine
{
    public static partial class DtvHelper
    {
        /// <summary>
        /// item[0] is the source key, item[1] the formats, item[2] the column indexes, item[3] the
        /// target spec, and item[4] and item[5] the "T" flags for column pairs 4/5 and 10/11. All
        /// six are read unconditionally, so every call passes at least six items.
        /// </summary>
        public static void DTVDruQkorBO(IAlgorRuntime runtime, params dynamic[] item)
        {
            // A missing SetDruY variable counts as true, which selects DruY. False sends every
            // output through DruP with the cells turned into strings.
            bool SetDruY = runtime.GetVariableValue("SetDruY") ?? true;
            // raportDtv maps a table name to rows keyed by string, each row an object array. This
            // method both reads it and writes totals back into it.
            IDictionary<string, IDictionary<string, object[]>> raportDtv = runtime.ReadDtv();
            string TVal = item[0];
            string TDef = item[1];
            object[] fields = item[2];
            string TWidth = item[4];
            string TUprawnienia = item[5];
            int DruMode = 0;
            // A "|N" suffix splits off a mode: "FMT?ALT|3" gives DruMode 3 and TDef "FMT?ALT". A
            // non-numeric suffix leaves DruMode at 0. With DruMode above 0, the first group's
            // format name is taken from row column N instead of from the list.
            if (TDef.Contains("|"))
            {

                if (!int.TryParse(TDef.Split('|')[1], out DruMode))
                {
                    DruMode = 0;
                }
                TDef = TDef.Split('|')[0];
            }
            bool overlap = false;
            bool overlapFlag = false;
            List<string> TextSeparated = new List<string>();
            // Format names are separated by '?': "A?B?C" gives TextSeparated ["A","B","C"]. Group
            // k of each row is tagged with entry k, so the list needs at least as many names as
            // there are groups. TDef then keeps only the first name.
            foreach (string STT in TDef.Split('?'))
            {
                TextSeparated.Add(STT.Split('?')[0]);
            }
            TDef = TextSeparated[0];
            // When the first format is disabled, the whole call is skipped unless a mode is set,
            // because with a mode the format comes from each row and may differ.
            if (runtime.DisabledDruFormats.Contains(TDef) && DruMode == 0)
            {
                return;
            }
            // Key under which the running footer totals are stored in raportDtv.
            string TValStopkaNum = "Stopka";
            Dictionary<string, object[]> TValStopkaNoPage = new Dictionary<string, object[]>();
            List<int> TValField = new List<int>();
            string TValField0 = "";
            string TValField1 = "_";
            IDictionary<string, object[]> targetraportField = new Dictionary<string, object[]>();
            if (item.Length >= 4)
            {
                TValField = new List<int>();
                int x = 0;
                // item[3] has the form "target,keyCol,sumCol1,...". For example, "Sumy,2,6,7"
                // gives TValField0 "Sumy" and TValField [2,6,7]. The first index picks the
                // aggregate key column (-1 means the fixed key "_"), and the rest are the columns
                // that get accumulated. int.Parse throws on a non-numeric entry.
                foreach (string v in item[3].ToString().Split(','))
                {
                    if (x == 0)
                    {
                        TValField0 = v;
                    }
                    else
                    {
                        TValField.Add(int.Parse(v));
                    }
                    x++;
                }
                // An existing target table is reused, so totals carry on across calls; otherwise a
                // fresh table is started.
                if (raportDtv.ContainsKey(TValField0))
                {
                    raportDtv.TryGetValue(TValField0, out targetraportField);
                }
                else
                {
                    targetraportField = new Dictionary<string, object[]>();
                }
            }
            Dictionary<int, List<dynamic>> TValLineSupplier = new Dictionary<int, List<dynamic>>();
            List<dynamic> TValLineSupplierLine = new List<dynamic>();
            int TVal1 = 0;
            if (fields != null)
            {
                foreach (dynamic d in fields)
                {
                    // Column indexes below -1 act as group separators, while -1 stays in the group
                    // as an empty cell. For example, {1,2,-2,3,-1} yields group 0 = [1,2] and
                    // group 1 = [3,-1], with TVal1 ending at 1.
                    if (d < -1)
                    {
                        TValLineSupplier.Add(TVal1, TValLineSupplierLine);
                        TValLineSupplierLine = new List<dynamic>();
                        TVal1++;
                    }
                    else
                    {
                        TValLineSupplierLine.Add(d);
                    }
                }
                // The last group is added after the loop, so there is always at least one group,
                // possibly empty.
                TValLineSupplier.Add(TVal1, TValLineSupplierLine);
            }
            else
            {
                // Without a column list, a message box is shown and nothing is output.
                Messages.ShowMessage("Brak tabeli kolumn dla DTVDru", "Komunikat", MessageBoxButtons.OK, 0, 0);
                return;
            }

            // Overlap applies only with a single group and three or more format names. Each output
            // line then alternates between the first two names, starting with the first, and the
            // toggle carries over from row to row.
            if (TVal1 == 0 && TextSeparated.Count > 2)
            {
                overlap = true;
            }
            if (TVal.EndsWith("*"))
            {
                // Prefix mode uses only group 0 and ignores the target, footer, mode and flag
                // arguments. Slot 0 of TQField is never set, so the format position stays null.
                // One array is reused for all rows.
                dynamic[] TQField = new dynamic[TValLineSupplier[0].Count + 1];
                TVal = TVal.Replace("*", "");
                foreach (KeyValuePair<string, IDictionary<string, object[]>> KVP in raportDtv)
                {
                    // Every table whose key starts with the prefix contributes all its rows, so
                    // "Rap*" matches both "Rap1" and "Rap2".
                    if (KVP.Key.StartsWith(TVal))
                    {
                        string TVal2 = KVP.Key;
                        foreach (KeyValuePair<string, object[]> KVP1 in raportDtv[TVal2])
                        {
                            int TVal3 = 0;
                            foreach (dynamic TC in TValLineSupplier[0])
                            {
                                TVal3++;
                                if (TC >= 0)
                                {
                                    TQField[TVal3] = KVP1.Value[TC];
                                }
                                else
                                {
                                    TQField[TVal3] = string.Empty;
                                }
                            }
                            // Each selected cell is converted to its text form, so non-string
                            // values such as decimals are printed as text.
                            MyImageHelper.DruP(runtime, (TQField.Select(x => x != null ? (string)x.ToString() : null)).ToArray());
                        }

                    }
                }
            }
            else
            {
                // Without a matching table, nothing is output and no totals change.
                if (raportDtv.ContainsKey(TVal))
                {
                    foreach (KeyValuePair<string, object[]> KVP in raportDtv[TVal])
                    {
                        if (TWidth == "T")
                        {
                            // A row where one column of the pair is zero and the other negative
                            // has the amount moved to the other column as a positive value. For
                            // example, col4=0, col5=-12.5 becomes col4=12.5, col5=0. The row array
                            // in raportDtv is changed in place.
                            if ((dynamic)KVP.Value[4] == 0.0m && (dynamic)KVP.Value[5] < 0.0m)
                            {
                                KVP.Value[4] = -(dynamic)KVP.Value[5];
                                KVP.Value[5] = 0.0m;
                            }
                            else if ((dynamic)KVP.Value[5] == 0.0m && (dynamic)KVP.Value[4] < 0.0m)
                            {
                                KVP.Value[5] = -(dynamic)KVP.Value[4];
                                KVP.Value[4] = 0.0m;
                            }
                        }
                        if (TUprawnienia == "T")
                        {
                            // The same fold for the column pair 10 and 11, under the second flag.
                            if ((dynamic)KVP.Value[10] == 0.0m && (dynamic)KVP.Value[11] < 0.0m)
                            {
                                KVP.Value[10] = -(dynamic)KVP.Value[11];
                                KVP.Value[11] = 0.0m;
                            }
                            else if ((dynamic)KVP.Value[11] == 0.0m && (dynamic)KVP.Value[10] < 0.0m)
                            {
                                KVP.Value[11] = -(dynamic)KVP.Value[10];
                                KVP.Value[10] = 0.0m;
                            }
                        }
                        if (TValField.Count > 1)
                        {
                            // With key index -1, TValField1 keeps its initial "_", so every row
                            // feeds one grand-total entry.
                            if (TValField[0] != -1)
                            {
                                TValField1 = (string)KVP.Value[TValField[0]];
                            }
                            if (!targetraportField.ContainsKey(TValField1))
                            {
                                // A new aggregate row has Count+1 slots: target name, key, then
                                // one slot per summed column, all DBNull until a value arrives.
                                // With TValField [2,6,7], columns 6 and 7 are summed into slots 2
                                // and 3.
                                targetraportField.Add(TValField1, new object[TValField.Count + 1]);
                                for (int x = 0; x < TValField.Count + 1; x++)
                                {
                                    targetraportField[TValField1][x] = DBNull.Value;
                                }
                                targetraportField[TValField1][0] = TValField0;
                                targetraportField[TValField1][1] = TValField1;
                            }
                        }
                        // Set by the first group's DruY call and used by the later groups of the
                        // same row. It stays 0 when DruP is used, so enabled continuation groups
                        // are then not output.
                        int TValLineSupplierShift = 0;
                        // True only while handling the row's first group; it is cleared at the end
                        // of each group iteration.
                        bool TValMiase = true;
                        foreach (KeyValuePair<int, List<dynamic>> KVP1 in TValLineSupplier)
                        {
                            dynamic[] TQField = new dynamic[KVP1.Value.Count + 1];
                            int TQFieldindex = 0;
                            bool TQFFlag = false;
                            if (TValMiase)
                            {
                                foreach (dynamic TC in KVP1.Value)
                                {
                                    TQFieldindex++;
                                    if (TC >= 0)
                                    {
                                        TQField[TQFieldindex] = KVP.Value[TC];
                                    }
                                    else
                                    {
                                        TQField[TQFieldindex] = string.Empty;
                                    }
                                }

                            }
                            else
                            {
                                // Later groups also set TQFFlag when any referenced cell is a
                                // non-zero decimal or non-empty text, so all-empty continuation
                                // lines are not output. A DBNull cell converts to an empty string
                                // and leaves the flag unset.
                                foreach (dynamic TC in KVP1.Value)
                                {
                                    TQFieldindex++;
                                    if (TC >= 0)
                                    {
                                        TQField[TQFieldindex] = KVP.Value[TC];
                                        if (KVP.Value[TC] is decimal)
                                        {
                                            if ((decimal)KVP.Value[TC] != 0)
                                            {
                                                TQFFlag = true;
                                            }
                                        }
                                        else if (!string.IsNullOrEmpty(KVP.Value[TC].ToString()))
                                        {
                                            TQFFlag = true;
                                        }
                                    }
                                    else
                                    {
                                        TQField[TQFieldindex] = string.Empty;
                                    }
                                }
                            }
                            // Slot 0 holds the format name, chosen by the group's number.
                            TQField[0] = TextSeparated[KVP1.Key];
                            if (DruMode > 0 && KVP1.Key == 0)
                            {
                                TQField[0] = KVP.Value[DruMode];
                            }
                            if (overlap)
                            {
                                overlapFlag = !overlapFlag;
                                TQField[0] = overlapFlag ? TextSeparated[0] : TextSeparated[1];
                            }
                            // Totals come only from the first group, so each row is added once.
                            if (TValMiase && TValField.Count > 1)
                            {
                                for (int x = 1; x < TValField.Count; x++)
                                {
                                    bool Loop = DruMode == 0;
                                    // With a mode set, only rows whose per-row format equals TDef
                                    // are added to the target totals.
                                    if (Loop || TDef == TQField[0])
                                    {
                                        if (KVP.Value[TValField[x]] is string)
                                        {
                                            targetraportField[TValField1][x + 1] = KVP.Value[TValField[x]];
                                        }
                                        else if (KVP.Value[TValField[x]] != DBNull.Value)
                                        {
                                            // A string overwrites the slot. Other non-DBNull
                                            // values are added with dynamic +, the first value
                                            // replacing DBNull: 5 then 3 gives 8.
                                            targetraportField[TValField1][x + 1] = (targetraportField[TValField1][x + 1] == DBNull.Value) ? KVP.Value[TValField[x]] : ((dynamic)targetraportField[TValField1][x + 1] + (dynamic)KVP.Value[TValField[x]]);
                                        }
                                    }
                                }
                                // The target table is written back for every row (remove, then
                                // add), so raportDtv always holds the current table under
                                // TValField0.
                                if (raportDtv.ContainsKey(TValField0))
                                {
                                    raportDtv.Remove(TValField0);
                                }
                                raportDtv.Add(TValField0, targetraportField);
                            }

                            // Disabled formats take the else branch below instead of the normal
                            // output.
                            if (!runtime.DisabledDruFormats.Contains(TQField[0]))
                            {
                                if (TValMiase)
                                {
                                    if (TValField.Count > 0)
                                    {
                                        // The footer is built at the first row and each later row
                                        // adds its values, so it holds the call's totals.
                                        if (!TValStopkaNoPage.ContainsKey(TValStopkaNum))
                                        {
                                            TValStopkaNoPage.Add(TValStopkaNum, new object[TValField.Count + 1]);
                                            for (int x = 0; x < TValField.Count + 1; x++)
                                            {
                                                TValStopkaNoPage[TValStopkaNum][x] = DBNull.Value;
                                            }
                                            TValStopkaNoPage[TValStopkaNum][0] = TValStopkaNum;
                                            TValStopkaNoPage[TValStopkaNum][1] = TValStopkaNum;
                                        }
                                        // Unlike the target totals, the footer adds every row
                                        // whose first-group format is enabled, whatever the mode.
                                        for (int x = 1; x < TValField.Count; x++)
                                        {
                                            if (KVP.Value[TValField[x]] is string)
                                            {
                                                TValStopkaNoPage[TValStopkaNum][x + 1] = KVP.Value[TValField[x]];
                                            }
                                            else if (KVP.Value[TValField[x]] != DBNull.Value)
                                            {
                                                TValStopkaNoPage[TValStopkaNum][x + 1] = (TValStopkaNoPage[TValStopkaNum][x + 1] == DBNull.Value) ? KVP.Value[TValField[x]] : ((dynamic)TValStopkaNoPage[TValStopkaNum][x + 1] + (dynamic)KVP.Value[TValField[x]]);
                                            }
                                        }
                                        if (raportDtv.ContainsKey(TValStopkaNum))
                                        {
                                            raportDtv.Remove(TValStopkaNum);
                                        }
                                        raportDtv.Add(TValStopkaNum, TValStopkaNoPage);
                                    }
                                    TValLineSupplierShift = 0;
                                    if (SetDruY)
                                    {
                                        // DruY returns a line count, which is kept as the shift
                                        // for the later groups.
                                        TValLineSupplierShift = MyImageHelper.DruY(runtime, TQField);
                                    }
                                    else
                                    {
                                        // Null cells become empty strings here, whereas the prefix
                                        // branch passes them on as null.
                                        MyImageHelper.DruP(runtime, (TQField.Select(x => x != null ? (string)x.ToString() : string.Empty)).ToArray());
                                    }

                                }
                                else if (TValLineSupplierShift > 0)
                                {
                                    // A continuation line is output after moving back by the shift
                                    // and then forward by shift - 1. With shift 3, the moves are
                                    // -3, then +2.
                                    if (TQFFlag)
                                    {
                                        MyImageHelper.LineMove(runtime, -TValLineSupplierShift, TQField[0]);
                                        if (SetDruY)
                                        {
                                            MyImageHelper.DruY(runtime, TQField);
                                        }
                                        else
                                        {
                                            MyImageHelper.DruP(runtime, (TQField.Select(x => x != null ? (string)x.ToString() : string.Empty)).ToArray());
                                        }

                                        MyImageHelper.LineMove(runtime, TValLineSupplierShift - 1, TQField[0]);
                                    }
                                }
                            }
                            else
                            {
                                // For a disabled format, the group is output when its last two
                                // cells differ or its first cell is non-empty, but only with
                                // TQFFlag set, which never happens for a first group. Otherwise
                                // LineMove gets the format name and first cell, unless Dru output
                                // is disabled at runtime.
                                if (TQField[TQField.Length - 2] != TQField[TQField.Length - 1] || TQField[1].Length > 0)
                                {
                                    if (TQFFlag)
                                    {
                                        if (SetDruY)
                                        {
                                            MyImageHelper.DruY(runtime, TQField);
                                        }
                                        else
                                        {
                                            MyImageHelper.DruP(runtime, (TQField.Select(x => x != null ? (string)x.ToString() : string.Empty)).ToArray());
                                        }
                                    }
                                }
                                else
                                {
                                    if (!runtime.IsDruAlgorDisabled())
                                    {
                                        MyImageHelper.LineMove(runtime, TQField[0], TQField[1]);
                                    }
                                }
                            }
                            // All following groups of this row are treated as continuation lines.
                            TValMiase = false;
                        }
                    }

                }
            }
        }
    }
}

/*
 * Static helpers that operate on a "dtv", a two-level table mapping a first key to a second key to
 * a record array whose slots 0 and 1 hold those two keys and whose later slots hold values.
 * DTVWrite changes a single value slot, DTVAddC either adds a new record or accumulates into an
 * existing one, and DTVSort reorders the second-level keys. The two CSV loaders choose a file,
 * record its name in the runtime through DodajZmienna and IOHelper.MyPathMyFile, and then pass the
 * parsing to MyExcel.
 */
using System.Collections.Generic;
using System.Collections; 
using System.Linq;
using Eden.Src.Gui.Dialogs; 
using Eden.Src.MyGraphics;
using Eden.Src.AlgorRuntime;
using System.Windows.Forms;

 
namespace Eden.Src.AlgorEngine
{
    public static partial class DtvHelper
    {
        /// <summary>
        /// Adds, for each variable name in sum, the element of value at the mapped index to that
        /// runtime variable. For example, {"x": 3} adds value[3] to x.
        /// </summary>
        private static void Sumarize(IAlgorRuntime runtime, Dictionary<string, int> sum, dynamic[] value)
        {
            // A null map means there is nothing to accumulate.
            if (sum == null)
            {
                return;
            }
            var enumerator = sum.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var variable = enumerator.Current;
                runtime.SetVariableValue(variable.Key, runtime.GetVariableValue(variable.Key) + value[variable.Value]);
            }
        }

        /// <summary>
        /// Zapis numeryczny
        /// ( 3, 5, 2, "=", 28200.0)
        /// (KAL), (103), (передняя), (=), (28200.0)
        /// </summary>
        public static bool DTVWrite(IDictionary<string, IDictionary<string, object[]>> dtv, params dynamic[] item)
        {
            string keyT = item[0].ToString();
            string keyV = item[1].ToString();
            int inx = 0;
            string op = "";
            // Index and operator are read only from the five-argument form. Otherwise inx stays 0,
            // so the inx > 1 test below fails and the call returns false.
            if(item.Length == 5)
            {
                inx = (int)item[2];
                op = (string)item[3];
            }

            if ( dtv.ContainsKey(keyT) && dtv[keyT].ContainsKey(keyV) )
            {
                int l = dtv[keyT][keyV].Length;
                // Slots 0 and 1 hold the keys, so only value slots from index 2 to below the
                // record length can be written. For example, ("3", "5", 2, "=", 28200.0) on a
                // record of length 4 sets slot 2 to 28200.0.
                if (inx > 1 && inx < l)
                {
                    object[] obj;
                    if (dtv[keyT].TryGetValue(keyV, out obj))
                    {
                        // The entry is removed here and re-added below under the same key with the
                        // modified array.
                        dtv[keyT].Remove(keyV);
                        switch (op)
                        {
                            case "=":
                                obj[inx] = item[4];
                                break;
                            case "+": obj[inx] = obj[inx] + item[4];
                                break;
                            case "-": obj[inx] = obj[inx] - item[4];
                                break;
                            case "*": obj[inx] = obj[inx] * item[4];
                                break;
                            // Division and modulo are skipped when the operand, cast to decimal,
                            // is zero, and the slot keeps its old value.
                            case "/": if ((decimal)item[4] != 0.0M) obj[inx] = obj[inx] / item[4];
                                break;
                            case "%": if ((decimal)item[4] != 0.0M) obj[inx] = obj[inx] % item[4];
                                break;
                        }
                        // An operator not matched above still re-adds the record unchanged and
                        // returns true.
                        dtv[keyT].Add(keyV, obj);
                        return true;
                    }
                }
            }
            return false;
        }

        public static void DTVSort(IDictionary<string, IDictionary<string, object[]>> dtv, string keyT)
        {
            if (dtv.ContainsKey(keyT) )
            {
                // Replaces the inner table with a sorted copy that orders second keys by the
                // default string comparer.
                dtv[keyT] = new SortedDictionary<string, object[]>(dtv[keyT]);
            }
        }
         
        public static void CsvToDtvTyp(IAlgorRuntime runtime, string filename, string separator, string keyT, string formatdat, int encoding, bool changeName, string nameTyp)
        {
            // An empty filename opens a file dialog, and cancelling it leaves the runtime
            // untouched.
            if (filename == "")
            {
                var f = new OpenFileDialog();
                f.Filter = "Pliki CSV (*.csv)|*.csv|Pliki TXT (*.txt)|*.txt";
                if (f.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                filename = f.FileName;
            }
                
            runtime.DodajZmienna("MyOpenFile", filename);
            IOHelper.MyPathMyFile(runtime, filename);

            // The callbacks let MyExcel read an array variable's length and any of its elements as
            // a string.
            new MyExcel().CsvToDtvTyp(filename, separator, keyT, formatdat, runtime, encoding, changeName, nameTyp, s => runtime.GetArrayVariableValue(s).Length, (s, i) => ((dynamic[])runtime.GetArrayVariableValue(s))[i].ToString());
        }
        public static void CsvToDtv(IAlgorRuntime runtime, string filename, string separator, string keyT, string formatdat, int encoding = 0, bool changeName = false) 
        {
            if(filename == "")
            {
                var f = new OpenFileDialog();
                f.Filter = "Pliki CSV (*.csv)|*.csv|Pliki TXT (*.txt)|*.txt|Pliki wszystkie (*.*)|*.*";
                if (f.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                filename = f.FileName;
            }
            
            runtime.DodajZmienna("MyOpenFile", filename); 
            IOHelper.MyPathMyFile(runtime, filename); 
            new MyExcel().CsvToDtv(filename, separator, keyT, formatdat, runtime, encoding, changeName);
        }


        /// <summary>
        /// Adds new records made of keyT, keyV and then the items. An existing record of matching
        /// length is updated slot by slot.
        /// </summary>
        public static void DTVAddC(IDictionary<string, IDictionary<string, object[]>> dtv, string keyT, string keyV, params dynamic[] item)
        {
            if (dtv.ContainsKey(keyT))
            {
                if (dtv[keyT].ContainsKey(keyV))
                {
                    dynamic[] obj = dtv[keyT][keyV];
                    // The existing record must hold exactly two key slots plus one slot per item.
                    // Otherwise a message is shown and nothing changes.
                    if (obj.Length != item.Length + 2)
                    {
                        Eden.Src.Gui.Dialogs.Messages.ShowMessage("DTVAdd : niezgodna liczba parametrów " + (item.Length + 2) + " <> " + obj.Length, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    dtv[keyT].Remove(keyV);
                    int c;
                    for (int l = item.Length, i = 0; i < l; i++)
                    {
                        // A value slot that IsValidType accepts is incremented by the item, and a
                        // slot holding a string is replaced by the item.
                        if (IsValidType(obj[i + 2]))
                        {
                            c = i + 2; obj[c] += item[i];
                        }
                        if (obj[i + 2] is string)
                        {
                            obj[i + 2] = item[i];
                        }
                    }
                    dtv[keyT].Add(keyV, obj);
                }
                else
                {
                    dtv[keyT].Add(keyV, new object[] { keyT, keyV }.Concat(item).ToArray());
                }
            }
            else
            {
                // An unknown first key creates its inner table with this single record.
                dtv.Add(keyT, new Dictionary<string, object[]> { { keyV, new object[] { keyT, keyV }.Concat(item).ToArray() } });
            }
        }
    }
}

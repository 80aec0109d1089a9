/*
 * Static helpers move DTV data between the algorithm runtime, CSV files and cached lookups. DTV
 * data is a dictionary of tables keyed by name, and each table holds rows keyed by string. The
 * export and import methods first resolve a file name, using a dialog when the name is empty. They
 * store that name in the runtime variable MyOpenFile and then hand the work to MyExcel. DTVAddTabl
 * and DTVCopy edit the dictionary in place, while GetDTP reads fields through DtvCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Eden.Src.AlgorRuntime;
using Eden.Src.MyGraphics;
using Eden.Src.Cache.Dtv;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.AlgorEngine
{
    public static partial class DtvHelper
    {

        public static void DtvToCsv(IAlgorRuntime runtime, string filename, string separator, 
                                    string keyT, string formatdat, string mydefault = "", int encoding = 0,string sepNumeric=",")
        {
            // In demo mode the export is refused with a message before any dialog or file work.
            if (Program.Demo)
            {
                Messages.ShowMessage("W wersji DEMO korzystanie z formatu CSV jest zablokowane.", 
                            "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return;
            }
            if (filename == "")
            {
                SaveFileDialog saver = new SaveFileDialog()
                {
                    Filter = "Pliki CSV (*.csv)|*.csv|Pliki TXT (*.txt)|*.txt|Wszystkie pliki (*.*)|*.*",
                    DefaultExt = mydefault == "" ? "txt" : mydefault
                };
                if (saver.ShowDialog() != DialogResult.OK) return;
                filename = saver.FileName;
            }
            // Path.GetDirectoryName returns an empty string for a bare name such as "out.csv", and
            // Directory.Exists of that is false, so a name without a directory part is rejected
            // here.
            if (!Directory.Exists(Path.GetDirectoryName(filename)))
            {
                Messages.ShowMessage("Podana scieżka nie istnieje " + Path.GetDirectoryName(filename), "Komunikat", 
                    MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                // Any old file is removed first, so the success message below appears only when
                // the export call itself produced the file.
                if (File.Exists(filename)) File.Delete(filename);
            }
            catch (Exception e)
            {
                Messages.ShowMessage("Nie można skasować istniejącego pliku " + filename + "\n" + e.Message, "Komunikat", MessageBoxButtons.OK,
                               MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return;
            }
            // The resolved path, including one picked in the dialog, is stored in the runtime
            // variable MyOpenFile.
            runtime.DodajZmienna("MyOpenFile", filename);
            MyExcel ex = new MyExcel();
            ex.DtvToCsv(filename, separator, keyT, formatdat, runtime, encoding, sepNumeric);
            if (File.Exists(filename))
                Messages.ShowMessage("Utworzony został plik " + filename, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Accumulates a runtime array variable into row keyV of table keyT. The row is laid out as
        /// keyT, keyV, then the array values, so an array of 3 gives a row of 5. A missing table or
        /// row is created with that layout; an existing row must have the same length and is summed
        /// element by element.
        /// </summary>
        public static void DTVAddTabl(IAlgorRuntime runtime, string keyT, string keyV, string table)
        {
            IDictionary<string, IDictionary<string, object[]>> dtv = runtime.ReadDtv();
            object[] array = runtime.GetArrayVariableValue(table);
            // A missing array variable makes the call do nothing.
            if (array == null) return;
            dynamic[] addArray = new object[] { keyT, keyV }.Concat(array).ToArray();
            if (dtv.ContainsKey(keyT))
            {
                if (dtv[keyT].ContainsKey(keyV))
                {
                    dynamic[] keyTarray = dtv[keyT][keyV];
                    if (keyTarray.Length != addArray.Length)
                    {

                        Messages.ShowMessage("DTVAddTabl : niezgodna liczba parametrów " + addArray.Length + " <> " + keyTarray.Length,
                                                                                                   "Komunikat", MessageBoxButtons.OK,
                                                         MessageBoxIcon.None, MessageBoxDefaultButton.Button1);

                        return;
                    }
                    // The existing array is updated in place and re-added under the same key; only
                    // elements passing IsValidType are combined with +, the rest keep their old
                    // value.
                    dtv[keyT].Remove(keyV);
                    for (int i = 0; i < keyTarray.Length; i++)
                        if (IsValidType(keyTarray[i])) keyTarray[i] += addArray[i];
                    dtv[keyT].Add(keyV, keyTarray);
                }
                else
                    dtv[keyT].Add(keyV, addArray);
            }
            else
                dtv.Add(keyT, new Dictionary<string, object[]>() { { keyV, addArray } });

        }

        /// <summary>
        /// Merges rows of table keyT1 into table keyT2, re-keying each as the value at index
        /// poleKey followed by the row key, so row "7" with "A" at poleKey becomes "A7". Row arrays
        /// are shared, not copied, so both tables see later cell changes. A row whose composite key
        /// already exists replaces the earlier one.
        /// </summary>
        public static void DTVCopy(IDictionary<string, IDictionary<string, object[]>> dtv, string keyT1, string keyT2, int poleKey)
        {
            Dictionary<string, object[]> dict = new Dictionary<string, object[]>();
            if (dtv.ContainsKey(keyT2))
            {
                foreach (KeyValuePair<string, object[]> kvp in dtv[keyT2])
                    dict.Add(kvp.Key, kvp.Value);

                // Rows of keyT2 are carried into the new table, which holds both old and copied
                // rows. If keyT1 is absent, keyT2 is left in place with its rows.
                if (dtv.ContainsKey(keyT1)) dtv.Remove(keyT2);
            }
            if (dtv.ContainsKey(keyT1))
            {
                foreach (KeyValuePair<string, object[]> kvp in dtv[keyT1])
                    dict[kvp.Value[poleKey] + kvp.Key] = kvp.Value;
                // Add does not throw here because keyT2 was removed above whenever keyT1 exists.
                dtv.Add(keyT2, dict);
            }
        }

        /// <summary>
        /// Looks up the fields named in mappingNames for key pole in table tabela through DtvCache,
        /// choosing the overload by the runtime type of pole: string, long or int. Any other type
        /// yields an array of nulls, one per mapping name.
        /// </summary>
        public static dynamic GetDTP(string tabela, dynamic pole, params string[] mappingNames)
        {
            dynamic[] arr = new dynamic[mappingNames.Length];
            if (pole is string)
                arr= DtvCache.GetDt(tabela, (string)pole, mappingNames);
            else if (pole is Int64) arr = DtvCache.GetDt(tabela, (Int64)pole, mappingNames);
            if (pole is int) arr = DtvCache.GetDt(tabela, (int)pole, mappingNames);


            // Copies the result into a new dynamic array.
            return arr.Cast<dynamic>().ToArray();
        }

        /// <summary>
        /// Imports a CSV file through MyExcel; returns -1 when the open dialog is cancelled,
        /// otherwise whatever MyExcel.CsvToPg returns.
        /// </summary>
        public static int CsvToPg(IAlgorRuntime runtime, string filename, string separator,
                                    string keyT, string formatdat, int encoding, bool changeName, string nameTyp)
        {
            if (filename == "")
            {
                OpenFileDialog opener = new OpenFileDialog()
                {
                    Filter = "Pliki CSV (*.csv)|*.csv|Pliki TXT (*.txt)|*.txt|Pliki wszystkie (*.*)|*.*"
                };
                if (opener.ShowDialog() != DialogResult.OK) return -1;
                filename = opener.FileName;
            }
            runtime.DodajZmienna("MyOpenFile", filename);
            IOHelper.MyPathMyFile(runtime, filename);

            MyExcel ex = new MyExcel();
            // The two callbacks let MyExcel read runtime array variables by name: one gives the
            // element count, the other gives element i as a string.
            return ex.CsvToPg(filename, separator, keyT, formatdat, runtime, encoding,changeName,nameTyp,
                
                vDictLvCountProvider: (s) => runtime.GetArrayVariableValue(s).Length,
                vDictLvValueProvider: (s, i) => ((dynamic[])runtime.GetArrayVariableValue(s))[i].ToString()
                );
        }
    }
}

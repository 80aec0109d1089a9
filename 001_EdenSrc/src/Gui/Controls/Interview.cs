/*
 * Stores a form's named view values as a string-keyed dictionary of objects. Entries come in one
 * at a time, from a string of alternating keys and values, or as a fixed set of entries copied
 * from another form. They are read back through a fallback chain.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Eden.Src.Sql;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui;

namespace Eden.Src.Gui.Controls
{
    public class Interview : Dictionary<String, Object>
    {
        /// <summary>
        /// Trims the key first, so " a " and "a" share one entry. A blank key is ignored, and an
        /// existing key is overwritten.
        /// </summary>
        public void SaveView(String key, Object value)
        {
            key = key.Trim();
            if (String.IsNullOrEmpty(key))
                return;
            this[key] = value;
        }

        /// <summary>
        /// Tokens alternate key and value: with ';', "a;1;b;2" stores a="1" and b="2". Each key's
        /// old entry is removed before its value is added, and values stay untrimmed. A blank key
        /// stops parsing, and a trailing key with no value only removes that entry.
        /// </summary>
        public void SaveView(String news, char separator)
        {
            String key = "";
            bool czyKlucz = true;
            String[] tablica = news.Split(separator);
            foreach (String valuekey in tablica)
            {
                if (czyKlucz)
                    key = valuekey.Trim();
                if (czyKlucz && String.IsNullOrEmpty(key))
                    break;
                if (czyKlucz)
                {
                    if (ContainsKey(key))
                        Remove(key);
                }
                else
                {
                    Add(key, valuekey);
                }
                czyKlucz = !czyKlucz;
            }
        }

        /// <summary>
        /// Looks up the key itself, then the key with "_DEF" appended ("rok", then "rok_DEF"), and
        /// only then returns the caller's default.
        /// </summary>
        public object ReadView(string key, object def)
        {
            if (ContainsKey(key))
                return this[key];
            if (ContainsKey(key + "_DEF"))
                return this[key + "_DEF"];
            return def;
        }

        public void CopyInterView(MyForm oldForm)
        {
            List<String> values = new List<String>();
            values.AddRange(new string[] { ":user", ":osoba", ":upraw", ":oddzial", ":ksiegi", ":ksiegiM", ":id_users_mc", ":id_users", ":real_name", ":drugie_haslo", ":id_formatka",
                ":nrFormatki", ":nazFormatki", ":id_moduly", ":modul", ":nazModul", ":i_mc_rok", ":i_mc_edycja", ":rokKalM", ":mcKalM", ":rokM", ":mcM", ":rokKal", ":mcKal", ":rok", ":mc", ":mcKalM_s", ":mcM_s", ":mcKal_s", ":mc_s",
                ":CBKSIEGI", ":ksiegi_start", ":rok_start", ":mc_start", ":rok_end", ":mc_end", ":idfirm", ":idoddz", ":trimmedVersion", ":il_mc_dod_kal", ":il_mc_dod_obr", ":rm_archiw", ":druColor", ":pathEden" });

            // Copies only keys in the list, through SaveView, so they overwrite entries already
            // here. Keys the old form lacks are left untouched.
            foreach (var key in oldForm.Interview)
            {
                if (values.Contains(key.Key))
                    this.SaveView(key.Key, oldForm.Interview[key.Key]);
            }
        }
    }
}

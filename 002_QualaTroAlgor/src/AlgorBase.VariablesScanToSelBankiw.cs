using System.IO;

namespace QualaTro.Algor
{
    //It's Base class of algorismus class.
    //You can create methods on this class create external method
    public abstract partial class AlgorBase
    {
        //algorithm variables and methods

        /// <summary>
        /// Path to source file (read only)
        /// </summary>
        public dynamic scan
        {
            // The value lives only in the script engine under the key "scan" and is never cached
            // in this class, so a script's assignment to scan is seen here on the next read.
            get { return algorEngine.GetVariable("scan"); }
            // The setter writes straight through to the engine, so the script sees the new value
            // at once.
            set { algorEngine.SetVariable("scan", value); }
        }

        /// <summary>
        /// Path to source file (read path) (since 2.05)
        /// </summary>
        public dynamic SCAN
        {
            // "SCAN" is a separate engine key from "scan". Setting one leaves the other as it was,
            // so both must be kept in step by whoever writes them.
            get { return algorEngine.GetVariable("SCAN"); }
            set { algorEngine.SetVariable("SCAN", value); }
        }

        /// <summary>
        /// Path to folder (read-write)
        /// </summary>
        public dynamic sciez
        {
            // The return type is dynamic, so whatever the script stored comes back unchecked. A
            // wrong type only fails when the caller uses it.
            get { return algorEngine.GetVariable("sciez"); }
            set { algorEngine.SetVariable("sciez", value); }
        }

        /// <summary>
        /// Path to folder (write path)
        /// </summary>
        public dynamic sciezka
        {
            // "sciezka" and "Sciezka" are looked up by different strings. They are two engine
            // variables, not one.
            get { return algorEngine.GetVariable("sciezka"); }
            set { algorEngine.SetVariable("sciezka", value); }
        }

        /// <summary>
        /// Path to folder (write path)
        /// </summary>
        public dynamic Sciezka
        {
            get { return algorEngine.GetVariable("Sciezka"); }
            set { algorEngine.SetVariable("Sciezka", value); }
        }

        /// <summary>
        /// Path to destination file 1
        /// </summary>
        public dynamic sciezka1
        {
            get { return algorEngine.GetVariable("sciezka1"); }
            set { algorEngine.SetVariable("sciezka1", value); }
        }

        /// <summary>
        /// Path to destination file 2
        /// (It only works with fot signed image)
        /// </summary>
        public dynamic sciezka2
        {
            get { return algorEngine.GetVariable("sciezka2"); }
            set { algorEngine.SetVariable("sciezka2", value); }
        }

        /// <summary>
        /// Path to destination file (read-write)
        /// </summary>
        public dynamic sd
        {
            get { return algorEngine.GetVariable("sd"); }
            set { algorEngine.SetVariable("sd", value); }
        }

        /// <summary>
        /// Path to destination file (write path)
        /// </summary>
        public dynamic SD
        {
            get { return algorEngine.GetVariable("SD"); }
            set { algorEngine.SetVariable("SD", value); }
        }

        /// <summary>
        /// Path to destination file (read-write)
        /// (Copy of "sd")
        /// </summary>
        public dynamic sd_new
        {
            // Nothing here copies "sd" into "sd_new". Each getter only reads its own key, so the
            // two differ unless something sets both.
            get { return algorEngine.GetVariable("sd_new"); }
            set { algorEngine.SetVariable("sd_new", value); }
        }

        /// <summary>
        /// Path to destination file (write path)
        /// (Copy of "scan")
        /// </summary>
        public dynamic sd_o
        {
            // This reads only "sd_o". Changing "scan" afterwards does not change this value.
            get { return algorEngine.GetVariable("sd_o"); }
            set { algorEngine.SetVariable("sd_o", value); }
        }

        /// <summary>
        /// Path to destination file (write path)
        /// </summary>
        public dynamic sdO
        {
            get { return algorEngine.GetVariable("sdO"); }
            set { algorEngine.SetVariable("sdO", value); }
        }

        /// <summary>
        /// Path to destination file (write path) for x26 format
        /// </summary>
        public dynamic SDWariant
        {
            // The engine key must match the property name exactly, including case. Renaming the
            // property without renaming the key string breaks the link with scripts.
            get { return algorEngine.GetVariable("SDWariant"); }
            set { algorEngine.SetVariable("SDWariant", value); }
        }

        /// <summary>
        /// Path to destination file (read-write)
        /// </summary>
        public dynamic sel
        {
            get { return algorEngine.GetVariable("sel"); }
            set { algorEngine.SetVariable("sel", value); }
        }

        /// <summary>
        /// Path to destination file (write path)
        /// </summary>
        public dynamic SEL
        {
            get { return algorEngine.GetVariable("SEL"); }
            set { algorEngine.SetVariable("SEL", value); }
        }

        /// <summary>
        /// Path to destination file (read-write)
        /// </summary>
        public dynamic sel_bank
        {
            // "sel_bank", "sel_banki" and "sel_bankiw" are three distinct keys. A single-letter
            // slip reads another variable.
            get { return algorEngine.GetVariable("sel_bank"); }
            set { algorEngine.SetVariable("sel_bank", value); }
        }

        /// <summary>
        /// Path to destination file (write path)
        /// </summary>
        public dynamic sel_banki
        {
            get { return algorEngine.GetVariable("sel_banki"); }
            set { algorEngine.SetVariable("sel_banki", value); }
        }

        /// <summary>
        /// Path to destination file only for watermark
        /// </summary>
        public dynamic sel_bankiw
        {
            get { return algorEngine.GetVariable("sel_bankiw"); }
            set { algorEngine.SetVariable("sel_bankiw", value); }
        }
    }
}

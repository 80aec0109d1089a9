/*
 * Exposes named variables as dynamic properties on AlgorBase, so derived algorithm code can read
 * and write them like ordinary members. Each getter passes its key string to
 * algorEngine.GetVariable, and each setter passes the same key with the assigned value to
 * algorEngine.SetVariable. No value is kept in this class, so all state sits behind algorEngine,
 * which has to refer to an engine before any property is used.
 */
using System.Diagnostics.CodeAnalysis;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        #region generated pola

        /// <summary>
        /// The key string matches the property name exactly, so a property renamed without its
        /// string would keep reading and writing the old variable.
        /// </summary>
        public dynamic tekst
        {
            // The result is dynamic, so member access on it is bound at run time and a wrong
            // member name fails only when executed.
            get { return algorEngine.GetVariable("tekst"); }
            set { algorEngine.SetVariable("tekst", value); }
        }

        public dynamic temat
        {
            get { return algorEngine.GetVariable("temat"); }
            set { algorEngine.SetVariable("temat", value); }
        }

        /// <summary>
        /// term_p and term_plat pass different keys, so they address two separate variables despite
        /// the shared prefix.
        /// </summary>
        public dynamic term_p
        {
            get { return algorEngine.GetVariable("term_p"); }
            set { algorEngine.SetVariable("term_p", value); }
        }

        public dynamic term_plat
        {
            get { return algorEngine.GetVariable("term_plat"); }
            set { algorEngine.SetVariable("term_plat", value); }
        }

        public dynamic TEXPORT
        {
            get { return algorEngine.GetVariable("TEXPORT"); }
            set { algorEngine.SetVariable("TEXPORT", value); }
        }

        public dynamic text
        {
            get { return algorEngine.GetVariable("text"); }
            set { algorEngine.SetVariable("text", value); }
        }

        public dynamic TEXTPORT
        {
            get { return algorEngine.GetVariable("TEXTPORT"); }
            set { algorEngine.SetVariable("TEXTPORT", value); }
        }

        public dynamic tf
        {
            get { return algorEngine.GetVariable("tf"); }
            set { algorEngine.SetVariable("tf", value); }
        }

        /// <summary>
        /// tf and TF differ only in letter case and pass different key strings; this class does not
        /// merge them.
        /// </summary>
        public dynamic TF
        {
            get { return algorEngine.GetVariable("TF"); }
            set { algorEngine.SetVariable("TF", value); }
        }

        /// <summary>
        /// tf_0 through tf_5 are six separate keys, not an indexed array, so another index needs
        /// its own property.
        /// </summary>
        public dynamic tf_0
        {
            get { return algorEngine.GetVariable("tf_0"); }
            set { algorEngine.SetVariable("tf_0", value); }
        }

        public dynamic tf_1
        {
            get { return algorEngine.GetVariable("tf_1"); }
            set { algorEngine.SetVariable("tf_1", value); }
        }

        public dynamic tf_2
        {
            get { return algorEngine.GetVariable("tf_2"); }
            set { algorEngine.SetVariable("tf_2", value); }
        }

        public dynamic tf_3
        {
            get { return algorEngine.GetVariable("tf_3"); }
            set { algorEngine.SetVariable("tf_3", value); }
        }

        public dynamic tf_4
        {
            get { return algorEngine.GetVariable("tf_4"); }
            set { algorEngine.SetVariable("tf_4", value); }
        }

        public dynamic tf_5
        {
            get { return algorEngine.GetVariable("tf_5"); }
            set { algorEngine.SetVariable("tf_5", value); }
        }

        public dynamic TFa
        {
            get { return algorEngine.GetVariable("TFa"); }
            set { algorEngine.SetVariable("TFa", value); }
        }

        public dynamic Tfak
        {
            get { return algorEngine.GetVariable("Tfak"); }
            set { algorEngine.SetVariable("Tfak", value); }
        }

        public dynamic TFakturaSumy
        {
            get { return algorEngine.GetVariable("TFakturaSumy"); }
            // Assigning null passes null straight to SetVariable; this class adds no check.
            set { algorEngine.SetVariable("TFakturaSumy", value); }
        }

        #endregion
    }
}

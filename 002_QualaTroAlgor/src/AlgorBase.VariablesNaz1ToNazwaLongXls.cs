/*
 * Exposes values stored in algorEngine as dynamic properties of AlgorBase, so that algorithm code
 * can read and write them like ordinary members. Each getter passes a fixed key string to
 * algorEngine.GetVariable. Each setter passes the same key and the assigned value to SetVariable.
 * These properties keep no value of their own, so the engine holds the shared state.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The literal key, not the property name, selects the engine variable, so renaming the
        /// property leaves the mapping unchanged, and editing the string points it at another
        /// variable. Because the type is dynamic, members used on the returned value are bound at
        /// run time, and a type mismatch surfaces only when that line executes.
        /// </summary>
        public dynamic naz1 {
            get { return algorEngine.GetVariable("naz1"); }
            set { algorEngine.SetVariable("naz1", value); }
        }

        public dynamic naz2
        {
            get { return algorEngine.GetVariable("naz2"); }
            set { algorEngine.SetVariable("naz2", value); }
        }

        public dynamic nazkon
        {
            get { return algorEngine.GetVariable("nazkon"); }
            set { algorEngine.SetVariable("nazkon", value); }
        }

        /// <summary>
        /// This key differs from nazkon only in letter case. Each property passes its own string
        /// unchanged, so whether both reach one variable or two is decided by algorEngine.
        /// </summary>
        public dynamic NAZKON
        {
            get { return algorEngine.GetVariable("NAZKON"); }
            set { algorEngine.SetVariable("NAZKON", value); }
        }

        public dynamic nazkon1
        {
            get { return algorEngine.GetVariable("nazkon1"); }
            set { algorEngine.SetVariable("nazkon1", value); }
        }

        public dynamic nazkon2
        {
            get { return algorEngine.GetVariable("nazkon2"); }
            set { algorEngine.SetVariable("nazkon2", value); }
        }

        public dynamic nazkon3
        {
            get { return algorEngine.GetVariable("nazkon3"); }
            set { algorEngine.SetVariable("nazkon3", value); }
        }

        public dynamic nazkon4
        {
            get { return algorEngine.GetVariable("nazkon4"); }
            set { algorEngine.SetVariable("nazkon4", value); }
        }

        public dynamic naztab
        {
            get { return algorEngine.GetVariable("naztab"); }
            set { algorEngine.SetVariable("naztab", value); }
        }

        /// <summary>
        /// The underscore is part of the key string and must match the engine's variable name
        /// exactly.
        /// </summary>
        public dynamic nazw_odp
        {
            get { return algorEngine.GetVariable("nazw_odp"); }
            set { algorEngine.SetVariable("nazw_odp", value); }
        }

        public dynamic nazwa
        {
            get { return algorEngine.GetVariable("nazwa"); }
            set { algorEngine.SetVariable("nazwa", value); }
        }

        public dynamic nazwa_excel
        {
            get { return algorEngine.GetVariable("nazwa_excel"); }
            set { algorEngine.SetVariable("nazwa_excel", value); }
        }

        public dynamic nazwa_f
        {
            get { return algorEngine.GetVariable("nazwa_f"); }
            set { algorEngine.SetVariable("nazwa_f", value); }
        }

        public dynamic nazwa_firmy
        {
            get { return algorEngine.GetVariable("nazwa_firmy"); }
            set { algorEngine.SetVariable("nazwa_firmy", value); }
        }

        public dynamic nazwa_kon
        {
            get { return algorEngine.GetVariable("nazwa_kon"); }
            set { algorEngine.SetVariable("nazwa_kon", value); }
        }

        public dynamic nazwa_kontr
        {
            get { return algorEngine.GetVariable("nazwa_kontr"); }
            set { algorEngine.SetVariable("nazwa_kontr", value); }
        }

        public dynamic nazwa_long
        {
            get { return algorEngine.GetVariable("nazwa_long"); }
            set { algorEngine.SetVariable("nazwa_long", value); }
        }

        /// <summary>
        /// Each read calls GetVariable again instead of caching, so a value set through SetVariable
        /// is what the next read asks the engine for.
        /// </summary>
        public dynamic nazwa_long_xls
        {
            get { return algorEngine.GetVariable("nazwa_long_xls"); }
            set { algorEngine.SetVariable("nazwa_long_xls", value); }
        }
    }
}

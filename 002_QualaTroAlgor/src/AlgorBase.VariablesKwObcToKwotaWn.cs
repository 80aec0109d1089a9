/*
 * Exposes a set of named values as dynamic properties on AlgorBase. None of them stores anything
 * itself: each reads and writes a variable held by algorEngine under a key that is the property's
 * own name. Because the state lives in the engine, a value set here is what a later GetVariable
 * call for the same key returns, and a value set through the engine by other code shows up here on
 * the next read. algorEngine must be assigned before any of these accessors runs.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase 
    {
        /// <summary>
        /// The getter and setter pass the same string literal. Renaming the property or one literal
        /// without the other would make it read one variable and write another.
        /// </summary>
        public dynamic kw_obc
        {
            get
            {
                // The result is typed dynamic, so member access and conversions on it are bound at
                // run time by the caller, not checked here.
                return algorEngine.GetVariable("kw_obc");
            }
            set
            {
                // The value is forwarded exactly as given, with no type or null check, before it
                // reaches the engine.
                algorEngine.SetVariable("kw_obc", value);
            }
        }
        public dynamic kw_obp
        {
            get
            {
                return algorEngine.GetVariable("kw_obp");
            }
            set
            {
                algorEngine.SetVariable("kw_obp", value);
            }
        }
        public dynamic kw_ods
        {
            get
            {
                return algorEngine.GetVariable("kw_ods");
            }
            set
            {
                algorEngine.SetVariable("kw_ods", value);
            }
        }
        /// <summary>
        /// kw_ods2 sends its own key, so as far as this class is concerned it and kw_ods are
        /// separate engine variables.
        /// </summary>
        public dynamic kw_ods2
        {
            get
            {
                return algorEngine.GetVariable("kw_ods2");
            }
            set
            {
                algorEngine.SetVariable("kw_ods2", value);
            }
        }
        public dynamic kw_odsw
        {
            get
            {
                return algorEngine.GetVariable("kw_odsw");
            }
            set
            {
                algorEngine.SetVariable("kw_odsw", value);
            }
        }
        public dynamic kw_pln
        {
            get
            {
                return algorEngine.GetVariable("kw_pln");
            }
            set
            {
                algorEngine.SetVariable("kw_pln", value);
            }
        }
        public dynamic kw_przeter
        {
            get
            {
                return algorEngine.GetVariable("kw_przeter");
            }
            set
            {
                algorEngine.SetVariable("kw_przeter", value);
            }
        }
        public dynamic kw_vat
        {
            get
            {
                return algorEngine.GetVariable("kw_vat");
            }
            set
            {
                algorEngine.SetVariable("kw_vat", value);
            }
        }
        public dynamic kw_w
        {
            get
            {
                return algorEngine.GetVariable("kw_w");
            }
            set
            {
                algorEngine.SetVariable("kw_w", value);
            }
        }
        public dynamic kw_z
        {
            get
            {
                return algorEngine.GetVariable("kw_z");
            }
            set
            {
                algorEngine.SetVariable("kw_z", value);
            }
        }
        public dynamic kw_zap
        {
            get
            {
                return algorEngine.GetVariable("kw_zap");
            }
            set
            {
                algorEngine.SetVariable("kw_zap", value);
            }
        }
        /// <summary>
        /// kw_zap2 likewise uses a key distinct from kw_zap, so writing one does not change what
        /// the other returns.
        /// </summary>
        public dynamic kw_zap2
        {
            get
            {
                return algorEngine.GetVariable("kw_zap2");
            }
            set
            {
                algorEngine.SetVariable("kw_zap2", value);
            }
        }
        public dynamic kw_zob
        {
            get
            {
                return algorEngine.GetVariable("kw_zob");
            }
            set
            {
                algorEngine.SetVariable("kw_zob", value);
            }
        }
        public dynamic kw_zobw
        {
            get
            {
                return algorEngine.GetVariable("kw_zobw");
            }
            set
            {
                algorEngine.SetVariable("kw_zobw", value);
            }
        }
        public dynamic kwota
        {
            get
            {
                return algorEngine.GetVariable("kwota");
            }
            set
            {
                algorEngine.SetVariable("kwota", value);
            }
        }
        /// <summary>
        /// kwota and KWOTA send keys that differ only in letter case. Whether they name one
        /// variable or two is decided by how algorEngine compares keys.
        /// </summary>
        public dynamic KWOTA
        {
            get
            {
                return algorEngine.GetVariable("KWOTA");
            }
            set
            {
                algorEngine.SetVariable("KWOTA", value);
            }
        }
        public dynamic kwota_ma
        {
            get
            {
                return algorEngine.GetVariable("kwota_ma");
            }
            set
            {
                algorEngine.SetVariable("kwota_ma", value);
            }
        }
        /// <summary>
        /// kwota_wn follows the same single-literal pattern as every other property here, with one
        /// key shared by both accessors.
        /// </summary>
        public dynamic kwota_wn
        {
            get
            {
                return algorEngine.GetVariable("kwota_wn");
            }
            set
            {
                algorEngine.SetVariable("kwota_wn", value);
            }
        }
    }
}

#pragma warning disable 1591

namespace QualaTro.Algor
{
    
    
    public abstract partial class AlgorBase
    {
        
        /// <summary>
        /// The key string is separate from the property name, so renaming the property leaves the
        /// engine variable unchanged, while editing the literal points the property at a different
        /// variable.
        /// </summary>
        public dynamic ikontr
        {
            get
            {
                // The result is dynamic, so member access or conversion on it is resolved at run
                // time, and a type mismatch shows up as a runtime binder exception rather than a
                // compile error.
                return algorEngine.GetVariable("ikontr");
            }
            set
            {
                // value is dynamic, so SetVariable is bound at run time from the value's actual type.
                algorEngine.SetVariable("ikontr", value);
            }
        }
        
        public dynamic il
        {
            get
            {
                // Nothing here supplies a default, so reading a variable the engine has not set
                // returns whatever GetVariable yields for an unknown name.
                return algorEngine.GetVariable("il");
            }
            set
            {
                algorEngine.SetVariable("il", value);
            }
        }
        
        /// <summary>
        /// The key "IL" differs from the il property's key only in case, so the two reach separate
        /// variables only if the engine compares names case-sensitively.
        /// </summary>
        public dynamic IL
        {
            get
            {
                return algorEngine.GetVariable("IL");
            }
            set
            {
                algorEngine.SetVariable("IL", value);
            }
        }
        
        public dynamic il_anal
        {
            get
            {
                return algorEngine.GetVariable("il_anal");
            }
            set
            {
                algorEngine.SetVariable("il_anal", value);
            }
        }
        
        public dynamic il_arkusze
        {
            get
            {
                return algorEngine.GetVariable("il_arkusze");
            }
            set
            {
                algorEngine.SetVariable("il_arkusze", value);
            }
        }
        
        public dynamic il_dni
        {
            get
            {
                return algorEngine.GetVariable("il_dni");
            }
            set
            {
                algorEngine.SetVariable("il_dni", value);
            }
        }
        
        public dynamic il_dni_kon
        {
            get
            {
                return algorEngine.GetVariable("il_dni_kon");
            }
            set
            {
                algorEngine.SetVariable("il_dni_kon", value);
            }
        }
        
        public dynamic il_dni_sprz
        {
            get
            {
                return algorEngine.GetVariable("il_dni_sprz");
            }
            set
            {
                algorEngine.SetVariable("il_dni_sprz", value);
            }
        }
        
        /// <summary>
        /// il_dni_sprz, il_dni_sprz1 and il_dni_sprz2 each pass their own literal, so they are
        /// three distinct keys rather than indexed views of one variable.
        /// </summary>
        public dynamic il_dni_sprz1
        {
            get
            {
                return algorEngine.GetVariable("il_dni_sprz1");
            }
            set
            {
                algorEngine.SetVariable("il_dni_sprz1", value);
            }
        }
        
        public dynamic il_dni_sprz2
        {
            get
            {
                return algorEngine.GetVariable("il_dni_sprz2");
            }
            set
            {
                algorEngine.SetVariable("il_dni_sprz2", value);
            }
        }
        
        public dynamic il_dz
        {
            get
            {
                return algorEngine.GetVariable("il_dz");
            }
            set
            {
                algorEngine.SetVariable("il_dz", value);
            }
        }
        
        public dynamic il_el_p
        {
            get
            {
                return algorEngine.GetVariable("il_el_p");
            }
            set
            {
                algorEngine.SetVariable("il_el_p", value);
            }
        }
        
        public dynamic il_enter
        {
            get
            {
                return algorEngine.GetVariable("il_enter");
            }
            set
            {
                algorEngine.SetVariable("il_enter", value);
            }
        }
        
        public dynamic il_enter2
        {
            get
            {
                return algorEngine.GetVariable("il_enter2");
            }
            set
            {
                algorEngine.SetVariable("il_enter2", value);
            }
        }
        
        public dynamic il_enter3
        {
            get
            {
                return algorEngine.GetVariable("il_enter3");
            }
            set
            {
                algorEngine.SetVariable("il_enter3", value);
            }
        }
        
        public dynamic il_fak
        {
            get
            {
                return algorEngine.GetVariable("il_fak");
            }
            set
            {
                algorEngine.SetVariable("il_fak", value);
            }
        }
        
        public dynamic il_glob_prz
        {
            get
            {
                return algorEngine.GetVariable("il_glob_prz");
            }
            set
            {
                algorEngine.SetVariable("il_glob_prz", value);
            }
        }
        
        public dynamic il_kontr
        {
            get
            {
                return algorEngine.GetVariable("il_kontr");
            }
            set
            {
                // Like every setter here, this one does no checking or conversion, so how a null
                // or unexpected value is handled is left to SetVariable.
                algorEngine.SetVariable("il_kontr", value);
            }
        }
    }
}

/*
 * Exposes variables stored in the algorEngine as dynamic properties, so algorithm code can read
 * and write them with member syntax instead of key strings. No property holds state of its own.
 * Each getter asks the engine for the variable named by a string literal identical to the property
 * name, and each setter passes the new value back under that same string. A property and a direct
 * engine call with the same key string therefore address the same engine variable.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Typed dynamic, so member access and conversions on the result are bound at run time; a
        /// type mismatch shows up as a runtime binder error at the caller, not as a compile error.
        /// </summary>
        public dynamic onlysum
        {
            get
            {
                // Nothing is cached here: every read goes to the engine, so two reads can differ
                // if the variable was set in between.
                return this.algorEngine.GetVariable("onlysum");
            }
            set
            {
                // The value is forwarded unchanged with no check, so null or a value of any type
                // reaches the engine as is.
                this.algorEngine.SetVariable("onlysum", value);
            }
        }

        public dynamic op
        {
            get
            {
                return this.algorEngine.GetVariable("op");
            }
            set
            {
                this.algorEngine.SetVariable("op", value);
            }
        }

        public dynamic opcja
        {
            get
            {
                return this.algorEngine.GetVariable("opcja");
            }
            set
            {
                this.algorEngine.SetVariable("opcja", value);
            }
        }

        /// <summary>
        /// The key literal must match the property name exactly; if one is renamed without the
        /// other, the property addresses a different engine variable.
        /// </summary>
        public dynamic open_panel_dr01d
        {
            get
            {
                return this.algorEngine.GetVariable("open_panel_dr01d");
            }
            set
            {
                this.algorEngine.SetVariable("open_panel_dr01d", value);
            }
        }

        public dynamic open_panel_tr01
        {
            get
            {
                return this.algorEngine.GetVariable("open_panel_tr01");
            }
            set
            {
                this.algorEngine.SetVariable("open_panel_tr01", value);
            }
        }

        /// <summary>
        /// Same pass-through pattern; only the key string distinguishes this property from its
        /// neighbours.
        /// </summary>
        public dynamic panel_opl31
        {
            get
            {
                return this.algorEngine.GetVariable("panel_opl31");
            }
            set
            {
                this.algorEngine.SetVariable("panel_opl31", value);
            }
        }

        public dynamic oper
        {
            get
            {
                return this.algorEngine.GetVariable("oper");
            }
            set
            {
                this.algorEngine.SetVariable("oper", value);
            }
        }

        public dynamic opis
        {
            get
            {
                return this.algorEngine.GetVariable("opis");
            }
            set
            {
                this.algorEngine.SetVariable("opis", value);
            }
        }

        /// <summary>
        /// Its key differs from the one used by opis only in letter case, so the two stay separate
        /// variables only if the engine compares names case-sensitively.
        /// </summary>
        public dynamic Opis
        {
            get
            {
                return this.algorEngine.GetVariable("Opis");
            }
            set
            {
                this.algorEngine.SetVariable("Opis", value);
            }
        }

        /// <summary>
        /// opis_1 and opis_2 use separate keys, so writing one leaves the other untouched.
        /// </summary>
        public dynamic opis_1
        {
            get
            {
                return this.algorEngine.GetVariable("opis_1");
            }
            set
            {
                this.algorEngine.SetVariable("opis_1", value);
            }
        }

        public dynamic opis_2
        {
            get
            {
                return this.algorEngine.GetVariable("opis_2");
            }
            set
            {
                this.algorEngine.SetVariable("opis_2", value);
            }
        }

        public dynamic opis_cd
        {
            get
            {
                return this.algorEngine.GetVariable("opis_cd");
            }
            set
            {
                this.algorEngine.SetVariable("opis_cd", value);
            }
        }

        public dynamic opis_dod
        {
            get
            {
                return this.algorEngine.GetVariable("opis_dod");
            }
            set
            {
                this.algorEngine.SetVariable("opis_dod", value);
            }
        }

        public dynamic opis_kosztorysu
        {
            get
            {
                return this.algorEngine.GetVariable("opis_kosztorysu");
            }
            set
            {
                this.algorEngine.SetVariable("opis_kosztorysu", value);
            }
        }

        public dynamic opis_new
        {
            get
            {
                return this.algorEngine.GetVariable("opis_new");
            }
            set
            {
                this.algorEngine.SetVariable("opis_new", value);
            }
        }

        /// <summary>
        /// opis_old and opis_new use separate keys; assigning one does not copy anything into the
        /// other.
        /// </summary>
        public dynamic opis_old
        {
            get
            {
                return this.algorEngine.GetVariable("opis_old");
            }
            set
            {
                this.algorEngine.SetVariable("opis_old", value);
            }
        }

        public dynamic opis_stan
        {
            get
            {
                return this.algorEngine.GetVariable("opis_stan");
            }
            set
            {
                this.algorEngine.SetVariable("opis_stan", value);
            }
        }

        /// <summary>
        /// The key opis0 is its own string, distinct from opis and opis_1.
        /// </summary>
        public dynamic opis0
        {
            get
            {
                return this.algorEngine.GetVariable("opis0");
            }
            set
            {
                this.algorEngine.SetVariable("opis0", value);
            }
        }
    }
}

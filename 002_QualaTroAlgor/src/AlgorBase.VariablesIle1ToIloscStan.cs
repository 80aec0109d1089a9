/*
 * Exposes a block of algorithm variables as properties of AlgorBase, none of which stores anything
 * itself: each read goes to algorEngine.GetVariable and each write to algorEngine.SetVariable,
 * under a string key spelled exactly like the property name. Because every property is typed
 * dynamic, the engine can return values of any type, and type mistakes surface only where a caller
 * uses the value. The values live in algorEngine, so code that uses the same engine and key sees
 * the same value as these properties.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// ile1 shows the pattern every property here follows. The key string is a literal copy of
        /// the property name, so renaming a property without changing its string leaves it bound to
        /// the old engine variable.
        /// </summary>
        public dynamic ile1
        {
            get
            {
                // Nothing is cached, so each read asks the engine again. A value set through
                // SetVariable elsewhere shows up on the next read.
                return algorEngine.GetVariable("ile1");
            }
            set
            {
                // The value is passed on with no check or conversion. For example, ile1 = 3
                // followed by ile1 = "x" leaves a string stored, and code that reads it as a
                // number fails only at that point, with a runtime binder exception.
                algorEngine.SetVariable("ile1",value);
            }
        }

        public dynamic iledni
        {
            get
            {
                return algorEngine.GetVariable("iledni");
            }
            set
            {
                algorEngine.SetVariable("iledni",value);
            }
        }

        public dynamic ilg
        {
            get
            {
                return algorEngine.GetVariable("ilg");
            }
            set
            {
                algorEngine.SetVariable("ilg",value);
            }
        }

        public dynamic ilgz
        {
            get
            {
                return algorEngine.GetVariable("ilgz");
            }
            set
            {
                algorEngine.SetVariable("ilgz",value);
            }
        }

        public dynamic ILKONT
        {
            get
            {
                return algorEngine.GetVariable("ILKONT");
            }
            set
            {
                algorEngine.SetVariable("ILKONT",value);
            }
        }

        public dynamic ilkopii
        {
            get
            {
                return algorEngine.GetVariable("ilkopii");
            }
            set
            {
                algorEngine.SetVariable("ilkopii",value);
            }
        }

        public dynamic ilm
        {
            get
            {
                return algorEngine.GetVariable("ilm");
            }
            set
            {
                algorEngine.SetVariable("ilm",value);
            }
        }

        public dynamic ilmc
        {
            get
            {
                return algorEngine.GetVariable("ilmc");
            }
            set
            {
                algorEngine.SetVariable("ilmc",value);
            }
        }

        /// <summary>
        /// IlMc and ilmc differ only in letter case and send different key strings. They stay
        /// separate engine variables unless the engine matches names without regard to case.
        /// </summary>
        public dynamic IlMc
        {
            get
            {
                return algorEngine.GetVariable("IlMc");
            }
            set
            {
                algorEngine.SetVariable("IlMc",value);
            }
        }

        public dynamic ilmz
        {
            get
            {
                return algorEngine.GetVariable("ilmz");
            }
            set
            {
                algorEngine.SetVariable("ilmz",value);
            }
        }

        public dynamic ilosc
        {
            get
            {
                return algorEngine.GetVariable("ilosc");
            }
            set
            {
                algorEngine.SetVariable("ilosc",value);
            }
        }

        /// <summary>
        /// ILOSC and ilosc have the same case-only difference as IlMc and ilmc, so each key string
        /// must stay spelled exactly as it is.
        /// </summary>
        public dynamic ILOSC
        {
            get
            {
                return algorEngine.GetVariable("ILOSC");
            }
            set
            {
                algorEngine.SetVariable("ILOSC",value);
            }
        }

        public dynamic ilosc_kontr
        {
            get
            {
                return algorEngine.GetVariable("ilosc_kontr");
            }
            set
            {
                algorEngine.SetVariable("ilosc_kontr",value);
            }
        }

        public dynamic ilosc_lini
        {
            get
            {
                return algorEngine.GetVariable("ilosc_lini");
            }
            set
            {
                algorEngine.SetVariable("ilosc_lini",value);
            }
        }

        public dynamic ilosc_pow
        {
            get
            {
                return algorEngine.GetVariable("ilosc_pow");
            }
            set
            {
                algorEngine.SetVariable("ilosc_pow",value);
            }
        }

        public dynamic ilosc_poz
        {
            get
            {
                return algorEngine.GetVariable("ilosc_poz");
            }
            set
            {
                algorEngine.SetVariable("ilosc_poz",value);
            }
        }

        public dynamic ilosc_r
        {
            get
            {
                return algorEngine.GetVariable("ilosc_r");
            }
            set
            {
                algorEngine.SetVariable("ilosc_r",value);
            }
        }

        /// <summary>
        /// Reading ilosc_stan into a typed local, as in int n = ilosc_stan, converts the engine's
        /// value at runtime. If the stored value has no conversion to that type, the assignment
        /// throws.
        /// </summary>
        public dynamic ilosc_stan
        {
            get
            {
                return algorEngine.GetVariable("ilosc_stan");
            }
            set
            {
                algorEngine.SetVariable("ilosc_stan",value);
            }
        }
    }
}

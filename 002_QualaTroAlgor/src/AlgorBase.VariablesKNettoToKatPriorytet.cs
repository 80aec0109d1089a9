/*
 * Exposes a group of named values as dynamic properties of AlgorBase. None of these properties
 * holds data: each getter returns algorEngine.GetVariable with a key string spelled exactly like
 * the property, and each setter passes the assigned value to algorEngine.SetVariable under that
 * same key. So the values live in algorEngine, and code that uses these keys directly on the
 * engine works with the same variables. The type is dynamic, so member access and conversions on a
 * returned value are bound at run time, and a type mismatch shows up only when the code runs.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string and the property name are kept identical by hand, so renaming the
        /// property without changing its string would still read and write the old engine variable.
        /// </summary>
        public dynamic k_netto
        {
            get
            {
                return algorEngine.GetVariable("k_netto");
            }
            set
            {
                // The setter returns nothing and adds no checks, so what the engine does with a
                // null or wrong-typed value depends on SetVariable alone.
                algorEngine.SetVariable("k_netto", value);
            }
        }

        public dynamic k_pop
        {
            get
            {
                return algorEngine.GetVariable("k_pop");
            }
            set
            {
                algorEngine.SetVariable("k_pop", value);
            }
        }

        public dynamic k_vat
        {
            get
            {
                return algorEngine.GetVariable("k_vat");
            }
            set
            {
                algorEngine.SetVariable("k_vat", value);
            }
        }

        public dynamic k1
        {
            get
            {
                return algorEngine.GetVariable("k1");
            }
            set
            {
                algorEngine.SetVariable("k1", value);
            }
        }

        public dynamic k2
        {
            get
            {
                return algorEngine.GetVariable("k2");
            }
            set
            {
                algorEngine.SetVariable("k2", value);
            }
        }

        public dynamic k3
        {
            get
            {
                return algorEngine.GetVariable("k3");
            }
            set
            {
                algorEngine.SetVariable("k3", value);
            }
        }

        public dynamic k4
        {
            get
            {
                return algorEngine.GetVariable("k4");
            }
            set
            {
                algorEngine.SetVariable("k4", value);
            }
        }

        public dynamic k5
        {
            get
            {
                return algorEngine.GetVariable("k5");
            }
            set
            {
                algorEngine.SetVariable("k5", value);
            }
        }

        public dynamic k6
        {
            get
            {
                return algorEngine.GetVariable("k6");
            }
            set
            {
                algorEngine.SetVariable("k6", value);
            }
        }

        /// <summary>
        /// KALK and KALKC are separate keys, and setting one does not touch the other.
        /// </summary>
        public dynamic KALK
        {
            get
            {
                return algorEngine.GetVariable("KALK");
            }
            set
            {
                algorEngine.SetVariable("KALK", value);
            }
        }

        public dynamic KALKC
        {
            get
            {
                return algorEngine.GetVariable("KALKC");
            }
            set
            {
                algorEngine.SetVariable("KALKC", value);
            }
        }

        public dynamic KARTURL
        {
            get
            {
                return algorEngine.GetVariable("KARTURL");
            }
            set
            {
                algorEngine.SetVariable("KARTURL", value);
            }
        }

        public dynamic KARTURLC
        {
            get
            {
                return algorEngine.GetVariable("KARTURLC");
            }
            set
            {
                algorEngine.SetVariable("KARTURLC", value);
            }
        }

        public dynamic kasaror
        {
            get
            {
                return algorEngine.GetVariable("kasaror");
            }
            set
            {
                algorEngine.SetVariable("kasaror", value);
            }
        }

        public dynamic kasowanie
        {
            get
            {
                return algorEngine.GetVariable("kasowanie");
            }
            set
            {
                algorEngine.SetVariable("kasowanie", value);
            }
        }

        /// <summary>
        /// This getter passes the lowercase key "kat".
        /// </summary>
        public dynamic kat
        {
            get
            {
                return algorEngine.GetVariable("kat");
            }
            set
            {
                algorEngine.SetVariable("kat", value);
            }
        }

        /// <summary>
        /// C# names are case-sensitive, so Kat and kat are two properties passing the different
        /// strings "Kat" and "kat". They act as two variables only if the engine's lookup also
        /// tells case apart.
        /// </summary>
        public dynamic Kat
        {
            get
            {
                return algorEngine.GetVariable("Kat");
            }
            set
            {
                algorEngine.SetVariable("Kat", value);
            }
        }

        public dynamic kat_priorytet
        {
            get
            {
                return algorEngine.GetVariable("kat_priorytet");
            }
            set
            {
                // Like every setter here, this one forwards the value under a key that matches the
                // property name exactly, here "kat_priorytet".
                algorEngine.SetVariable("kat_priorytet", value);
            }
        }
    }
}

/*
 * Exposes a set of engine variables as properties of the algorithm base class: each getter reads,
 * and each setter writes, the variable in algorEngine whose key is the property's own name as a
 * string literal. No value is kept in the class itself, so every read goes back to the engine and
 * sees changes made there by other code. algorEngine must be assigned before any of these
 * properties is touched. The dynamic type defers member and operator checks on the returned values
 * to run time.
 */
using System.Dynamic;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The getter and setter share the same literal key, and the two must stay identical, or a
        /// value written here would be read back from a different engine variable.
        /// </summary>
        public dynamic poc_rap
        {
            get
            {
                return algorEngine.GetVariable("poc_rap");
            }
            set
            {
                // The setter passes value on as assigned, with no check or conversion here, so any
                // rule on its type is left to the engine.
                algorEngine.SetVariable("poc_rap", value);
            }
        }

        public dynamic pocz_rap
        {
            get
            {
                return algorEngine.GetVariable("pocz_rap");
            }
            set
            {
                algorEngine.SetVariable("pocz_rap", value);
            }
        }

        public dynamic pocz_rok
        {
            get
            {
                return algorEngine.GetVariable("pocz_rok");
            }
            set
            {
                algorEngine.SetVariable("pocz_rok", value);
            }
        }

        public dynamic poczta
        {
            get
            {
                return algorEngine.GetVariable("poczta");
            }
            set
            {
                algorEngine.SetVariable("poczta", value);
            }
        }

        public dynamic POD
        {
            get
            {
                return algorEngine.GetVariable("POD");
            }
            set
            {
                algorEngine.SetVariable("POD", value);
            }
        }

        public dynamic Podpis
        {
            get
            {
                return algorEngine.GetVariable("Podpis");
            }
            set
            {
                algorEngine.SetVariable("Podpis", value);
            }
        }

        public dynamic podpisy
        {
            get
            {
                return algorEngine.GetVariable("podpisy");
            }
            set
            {
                algorEngine.SetVariable("podpisy", value);
            }
        }

        public dynamic podstawa
        {
            get
            {
                return algorEngine.GetVariable("podstawa");
            }
            set
            {
                algorEngine.SetVariable("podstawa", value);
            }
        }

        public dynamic podsumowanie
        {
            get
            {
                return algorEngine.GetVariable("podsumowanie");
            }
            set
            {
                algorEngine.SetVariable("podsumowanie", value);
            }
        }

        /// <summary>
        /// podsumowanie_only is read and written through its own key, separate from podsumowanie,
        /// so the two are independent as far as this code goes.
        /// </summary>
        public dynamic podsumowanie_only
        {
            get
            {
                return algorEngine.GetVariable("podsumowanie_only");
            }
            set
            {
                algorEngine.SetVariable("podsumowanie_only", value);
            }
        }

        public dynamic poj
        {
            get
            {
                return algorEngine.GetVariable("poj");
            }
            set
            {
                algorEngine.SetVariable("poj", value);
            }
        }

        public dynamic pokazdaty
        {
            get
            {
                return algorEngine.GetVariable("pokazdaty");
            }
            set
            {
                algorEngine.SetVariable("pokazdaty", value);
            }
        }

        public dynamic pol_str
        {
            get
            {
                return algorEngine.GetVariable("pol_str");
            }
            set
            {
                algorEngine.SetVariable("pol_str", value);
            }
        }

        public dynamic pola
        {
            get
            {
                return algorEngine.GetVariable("pola");
            }
            set
            {
                algorEngine.SetVariable("pola", value);
            }
        }

        /// <summary>
        /// Pola and pola are separate C# properties whose keys differ only in case. Whether they
        /// name one engine variable or two depends on how the engine compares keys.
        /// </summary>
        public dynamic Pola
        {
            get
            {
                return algorEngine.GetVariable("Pola");
            }
            set
            {
                algorEngine.SetVariable("Pola", value);
            }
        }

        public dynamic pole
        {
            get
            {
                return algorEngine.GetVariable("pole");
            }
            set
            {
                algorEngine.SetVariable("pole", value);
            }
        }

        public dynamic pole_akwiz
        {
            get
            {
                return algorEngine.GetVariable("pole_akwiz");
            }
            set
            {
                algorEngine.SetVariable("pole_akwiz", value);
            }
        }

        /// <summary>
        /// As with every property here, renaming pole_sd alone leaves its key string unchanged, so
        /// code that looks the variable up by key keeps working only while the literal stays the
        /// same.
        /// </summary>
        public dynamic pole_sd
        {
            get
            {
                return algorEngine.GetVariable("pole_sd");
            }
            set
            {
                algorEngine.SetVariable("pole_sd", value);
            }
        }
    }
}

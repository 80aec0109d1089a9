/*
 * Exposes a run of engine variables, from nieob to NR, as dynamic properties of AlgorBase. No
 * property stores anything itself. Each getter asks algorEngine for the variable with the same
 * spelling as the property, and each setter hands the value back to algorEngine under that name.
 * Every value therefore lives in the engine, and a read reflects the engine's current contents.
 * Because every accessor dereferences algorEngine, that field must be assigned before any of these
 * properties is used.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The string key is typed separately from the property name. If the two drift apart, the
        /// property quietly reads and writes a different engine variable.
        /// </summary>
        public dynamic nieob
        {
            // The result is dynamic, so member access and conversions on it are bound at run time.
            // Type mismatches show up only when the code runs.
            get
            {
                return algorEngine.GetVariable("nieob");
            }
            set
            {
                // The value is passed on unchanged, with no conversion or validation here.
                algorEngine.SetVariable("nieob", value);
            }
        }
        public dynamic niepelnosprawnosc
        {
            get
            {
                return algorEngine.GetVariable("niepelnosprawnosc");
            }
            set
            {
                algorEngine.SetVariable("niepelnosprawnosc", value);
            }
        }
        public dynamic nip
        {
            get
            {
                return algorEngine.GetVariable("nip");
            }
            set
            {
                algorEngine.SetVariable("nip", value);
            }
        }
        public dynamic nipO
        {
            get
            {
                return algorEngine.GetVariable("nipO");
            }
            set
            {
                algorEngine.SetVariable("nipO", value);
            }
        }
        public dynamic nn
        {
            get
            {
                return algorEngine.GetVariable("nn");
            }
            set
            {
                algorEngine.SetVariable("nn", value);
            }
        }
        public dynamic nom
        {
            get
            {
                return algorEngine.GetVariable("nom");
            }
            set
            {
                algorEngine.SetVariable("nom", value);
            }
        }
        /// <summary>
        /// NOM is a separate member from nom and passes its own uppercase key. Whether the engine
        /// keeps the two keys apart depends on how GetVariable compares names.
        /// </summary>
        public dynamic NOM
        {
            get
            {
                return algorEngine.GetVariable("NOM");
            }
            set
            {
                algorEngine.SetVariable("NOM", value);
            }
        }
        public dynamic NOMIN
        {
            get
            {
                return algorEngine.GetVariable("NOMIN");
            }
            set
            {
                algorEngine.SetVariable("NOMIN", value);
            }
        }
        public dynamic NOMT
        {
            get
            {
                return algorEngine.GetVariable("NOMT");
            }
            set
            {
                algorEngine.SetVariable("NOMT", value);
            }
        }
        public dynamic norma_t
        {
            get
            {
                return algorEngine.GetVariable("norma_t");
            }
            set
            {
                algorEngine.SetVariable("norma_t", value);
            }
        }
        public dynamic nosny
        {
            get
            {
                return algorEngine.GetVariable("nosny");
            }
            set
            {
                algorEngine.SetVariable("nosny", value);
            }
        }
        /// <summary>
        /// Like NOM, NOSNY differs from nosny only by case and forwards its own key.
        /// </summary>
        public dynamic NOSNY
        {
            get
            {
                return algorEngine.GetVariable("NOSNY");
            }
            set
            {
                algorEngine.SetVariable("NOSNY", value);
            }
        }
        public dynamic nowa
        {
            get
            {
                return algorEngine.GetVariable("nowa");
            }
            set
            {
                algorEngine.SetVariable("nowa", value);
            }
        }
        public dynamic nowa_sciezka
        {
            get
            {
                return algorEngine.GetVariable("nowa_sciezka");
            }
            set
            {
                algorEngine.SetVariable("nowa_sciezka", value);
            }
        }
        public dynamic nowy
        {
            get
            {
                return algorEngine.GetVariable("nowy");
            }
            set
            {
                algorEngine.SetVariable("nowy", value);
            }
        }
        /// <summary>
        /// nr, Nr and NR are three separate properties, each forwarding its exact casing as the
        /// key.
        /// </summary>
        public dynamic nr
        {
            get
            {
                return algorEngine.GetVariable("nr");
            }
            set
            {
                algorEngine.SetVariable("nr", value);
            }
        }
        public dynamic Nr
        {
            get
            {
                return algorEngine.GetVariable("Nr");
            }
            set
            {
                algorEngine.SetVariable("Nr", value);
            }
        }
        /// <summary>
        /// Every block follows the same get/set pattern. To add a variable, copy a block and change
        /// the name in both the property and the two string keys.
        /// </summary>
        public dynamic NR
        {
            get
            {
                return algorEngine.GetVariable("NR");
            }
            set
            {
                algorEngine.SetVariable("NR", value);
            }
        }
    }
}

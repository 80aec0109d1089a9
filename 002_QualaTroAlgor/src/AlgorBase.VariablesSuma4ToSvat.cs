/*
 * Exposes a run of named values as dynamic properties of AlgorBase, each backed by a variable held
 * in algorEngine and not by a field of this class. Each getter calls algorEngine.GetVariable with
 * a fixed name, and each setter calls algorEngine.SetVariable with that same name and the assigned
 * value. The properties keep no state of their own, and every access needs algorEngine to be set.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The string passed to the engine matches the property name exactly. Renaming the property
        /// without changing the string, or the reverse, would make the property read and write a
        /// different engine variable than its name suggests.
        /// </summary>
        public dynamic suma4
        {
            get
            {
                // Because the type is dynamic, the result is not type-checked at compile time.
                // Whatever the engine returns for this name is passed on, and any conversion error
                // appears only where the caller uses it at run time.
                return algorEngine.GetVariable("suma4");
            }
            set
            {
                // The value is forwarded unchanged, so the engine, not this setter, decides what
                // is stored.
                algorEngine.SetVariable("suma4", value);
            }
        }

        public dynamic suma5
        {
            get
            {
                return algorEngine.GetVariable("suma5");
            }
            set
            {
                algorEngine.SetVariable("suma5", value);
            }
        }

        public dynamic suma6
        {
            get
            {
                return algorEngine.GetVariable("suma6");
            }
            set
            {
                algorEngine.SetVariable("suma6", value);
            }
        }

        public dynamic suma7
        {
            get
            {
                return algorEngine.GetVariable("suma7");
            }
            set
            {
                algorEngine.SetVariable("suma7", value);
            }
        }

        public dynamic suma8
        {
            get
            {
                return algorEngine.GetVariable("suma8");
            }
            set
            {
                algorEngine.SetVariable("suma8", value);
            }
        }

        public dynamic sumc
        {
            get
            {
                return algorEngine.GetVariable("sumc");
            }
            set
            {
                algorEngine.SetVariable("sumc", value);
            }
        }

        public dynamic sumD
        {
            get
            {
                return algorEngine.GetVariable("sumD");
            }
            set
            {
                algorEngine.SetVariable("sumD", value);
            }
        }

        public dynamic sumF
        {
            get
            {
                return algorEngine.GetVariable("sumF");
            }
            set
            {
                algorEngine.SetVariable("sumF", value);
            }
        }

        public dynamic sumfak
        {
            get
            {
                return algorEngine.GetVariable("sumfak");
            }
            set
            {
                algorEngine.SetVariable("sumfak", value);
            }
        }

        public dynamic sumg
        {
            get
            {
                return algorEngine.GetVariable("sumg");
            }
            set
            {
                algorEngine.SetVariable("sumg", value);
            }
        }

        public dynamic sumk
        {
            get
            {
                return algorEngine.GetVariable("sumk");
            }
            set
            {
                algorEngine.SetVariable("sumk", value);
            }
        }

        public dynamic summ
        {
            get
            {
                return algorEngine.GetVariable("summ");
            }
            set
            {
                algorEngine.SetVariable("summ", value);
            }
        }

        public dynamic sumy
        {
            get
            {
                return algorEngine.GetVariable("sumy");
            }
            set
            {
                algorEngine.SetVariable("sumy", value);
            }
        }

        /// <summary>
        /// Sumy2 and SumyC begin with a capital letter while sumy does not. Each passes its own
        /// exact string, so keep the casing the same in both the property and the string when
        /// editing.
        /// </summary>
        public dynamic Sumy2
        {
            get
            {
                return algorEngine.GetVariable("Sumy2");
            }
            set
            {
                algorEngine.SetVariable("Sumy2", value);
            }
        }

        public dynamic SumyC
        {
            get
            {
                return algorEngine.GetVariable("SumyC");
            }
            set
            {
                algorEngine.SetVariable("SumyC", value);
            }
        }

        public dynamic sv
        {
            get
            {
                return algorEngine.GetVariable("sv");
            }
            set
            {
                algorEngine.SetVariable("sv", value);
            }
        }

        /// <summary>
        /// svat and Svat differ only in the case of the first letter and pass different strings to
        /// the engine. C# treats them as two properties, and which engine variable each reaches
        /// depends on how algorEngine compares names.
        /// </summary>
        public dynamic svat
        {
            get
            {
                return algorEngine.GetVariable("svat");
            }
            set
            {
                algorEngine.SetVariable("svat", value);
            }
        }

        /// <summary>
        /// Keep this string as Svat. Lowercasing it would make this property and svat pass the same
        /// name.
        /// </summary>
        public dynamic Svat
        {
            get
            {
                return algorEngine.GetVariable("Svat");
            }
            set
            {
                algorEngine.SetVariable("Svat", value);
            }
        }
    }
}

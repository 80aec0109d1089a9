/*
 * Exposes a block of named engine variables as dynamic properties on AlgorBase, so algorithm code
 * can read and write them like ordinary members. Each getter asks algorEngine for the variable
 * whose name matches the property, and each setter hands the new value to algorEngine under that
 * same name. The engine holds the state, so these properties keep no value of their own. Because
 * the type is dynamic, whatever the engine returns passes straight through, and member access on
 * it is bound only at run time.
 */
using Newtonsoft.Json;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string must stay identical to the property name; renaming one without the other
        /// makes the property read and write a different engine variable.
        /// </summary>
        public dynamic TIM
        {
            get
            {
                return algorEngine.GetVariable("TIM");
            }
            set
            {
                // The value goes to the engine exactly as given, with no conversion or check here,
                // so a value of the wrong type shows up only where the engine or a later reader
                // uses it.
                algorEngine.SetVariable("TIM", value);
            }
        }

        public dynamic TInd
        {
            get
            {
                return algorEngine.GetVariable("TInd");
            }
            set
            {
                algorEngine.SetVariable("TInd", value);
            }
        }

        public dynamic TInform
        {
            get
            {
                return algorEngine.GetVariable("TInform");
            }
            set
            {
                algorEngine.SetVariable("TInform", value);
            }
        }

        public dynamic TIns
        {
            get
            {
                return algorEngine.GetVariable("TIns");
            }
            set
            {
                algorEngine.SetVariable("TIns", value);
            }
        }

        public dynamic TIP
        {
            get
            {
                return algorEngine.GetVariable("TIP");
            }
            set
            {
                algorEngine.SetVariable("TIP", value);
            }
        }

        public dynamic TIs
        {
            get
            {
                return algorEngine.GetVariable("TIs");
            }
            set
            {
                algorEngine.SetVariable("TIs", value);
            }
        }

        public dynamic TIsPrzel
        {
            get
            {
                return algorEngine.GetVariable("TIsPrzel");
            }
            set
            {
                algorEngine.SetVariable("TIsPrzel", value);
            }
        }

        public dynamic TJ
        {
            get
            {
                return algorEngine.GetVariable("TJ");
            }
            set
            {
                algorEngine.SetVariable("TJ", value);
            }
        }

        public dynamic TJmP
        {
            get
            {
                return algorEngine.GetVariable("TJmP");
            }
            set
            {
                algorEngine.SetVariable("TJmP", value);
            }
        }

        /// <summary>
        /// tk, Tk and TK pass keys that differ only in letter case. Whether they name three
        /// variables or one depends on how algorEngine compares names, so keep each spelling exact.
        /// </summary>
        public dynamic tk
        {
            get
            {
                return algorEngine.GetVariable("tk");
            }
            set
            {
                algorEngine.SetVariable("tk", value);
            }
        }

        public dynamic Tk
        {
            get
            {
                return algorEngine.GetVariable("Tk");
            }
            set
            {
                algorEngine.SetVariable("Tk", value);
            }
        }

        public dynamic TK
        {
            get
            {
                return algorEngine.GetVariable("TK");
            }
            set
            {
                algorEngine.SetVariable("TK", value);
            }
        }

        /// <summary>
        /// TK1 passes its own key string "TK1" and is not an index into TK.
        /// </summary>
        public dynamic TK1
        {
            get
            {
                return algorEngine.GetVariable("TK1");
            }
            set
            {
                algorEngine.SetVariable("TK1", value);
            }
        }

        public dynamic TKa
        {
            get
            {
                return algorEngine.GetVariable("TKa");
            }
            set
            {
                algorEngine.SetVariable("TKa", value);
            }
        }

        /// <summary>
        /// TKa, TKAS and TKasa share a prefix but pass different key strings, so a typo in one of
        /// them quietly targets a different variable.
        /// </summary>
        public dynamic TKAS
        {
            get
            {
                return algorEngine.GetVariable("TKAS");
            }
            set
            {
                algorEngine.SetVariable("TKAS", value);
            }
        }

        public dynamic TKasa
        {
            get
            {
                return algorEngine.GetVariable("TKasa");
            }
            set
            {
                algorEngine.SetVariable("TKasa", value);
            }
        }

        public dynamic TKlient
        {
            get
            {
                return algorEngine.GetVariable("TKlient");
            }
            set
            {
                algorEngine.SetVariable("TKlient", value);
            }
        }

        /// <summary>
        /// As with every property here, reading before any value was set returns whatever
        /// GetVariable yields for that name; this class does not decide that result.
        /// </summary>
        public dynamic TKmC
        {
            get
            {
                return algorEngine.GetVariable("TKmC");
            }
            set
            {
                algorEngine.SetVariable("TKmC", value);
            }
        }
    }
}

/*
 * Exposes a set of script variables as typed-free C# properties, so code in AlgorBase can read and
 * write them by member name instead of passing strings around. Each getter asks the algorEngine
 * member for the value stored under the property's own name, and each setter hands the new value
 * back under that same name. The class holds none of these values itself, so every access goes to
 * the engine and sees whatever it currently stores.
 */
using System.Net.Mail;
using System.Net.Mime;
using QualaTro.Algor;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Reading b3 twice calls GetVariable twice; nothing is cached here, so a value changed
        /// inside the engine between reads shows up on the second read.
        /// </summary>
        public dynamic b3
        {
            get
            {
                // The string key is what links this property to the engine's variable, so renaming
                // the property alone keeps the old key, while editing only the string points it at
                // a different variable.
                return algorEngine.GetVariable("b3");
            }
            set
            {
                // Because the value is dynamic, the compiler checks nothing about its type;
                // whatever the caller assigns is passed straight to SetVariable.
                algorEngine.SetVariable("b3", value);
            }
        }
        /// <summary>
        /// b4 through b7 follow the b3 pattern exactly, each with a key equal to its own name.
        /// </summary>
        public dynamic b4
        {
            get
            {
                return algorEngine.GetVariable("b4");
            }
            set
            {
                algorEngine.SetVariable("b4", value);
            }
        }
        public dynamic b5
        {
            get
            {
                return algorEngine.GetVariable("b5");
            }
            set
            {
                algorEngine.SetVariable("b5", value);
            }
        }
        public dynamic b6
        {
            get
            {
                return algorEngine.GetVariable("b6");
            }
            set
            {
                algorEngine.SetVariable("b6", value);
            }
        }
        public dynamic b7
        {
            get
            {
                return algorEngine.GetVariable("b7");
            }
            set
            {
                algorEngine.SetVariable("b7", value);
            }
        }
        /// <summary>
        /// Callers get a dynamic result, so member access or conversions on backColor1 are bound at
        /// run time and type mismatches surface only then.
        /// </summary>
        public dynamic backColor1
        {
            get
            {
                return algorEngine.GetVariable("backColor1");
            }
            set
            {
                algorEngine.SetVariable("backColor1", value);
            }
        }
        public dynamic backColor2
        {
            get
            {
                return algorEngine.GetVariable("backColor2");
            }
            set
            {
                algorEngine.SetVariable("backColor2", value);
            }
        }
        /// <summary>
        /// bank_id and bank_ok are separate engine variables; setting one does not touch the other.
        /// </summary>
        public dynamic bank_id
        {
            get
            {
                return algorEngine.GetVariable("bank_id");
            }
            set
            {
                algorEngine.SetVariable("bank_id", value);
            }
        }
        public dynamic bank_ok
        {
            get
            {
                return algorEngine.GetVariable("bank_ok");
            }
            set
            {
                algorEngine.SetVariable("bank_ok", value);
            }
        }
        public dynamic banulow
        {
            get
            {
                return algorEngine.GetVariable("banulow");
            }
            set
            {
                algorEngine.SetVariable("banulow", value);
            }
        }
        /// <summary>
        /// The key keeps the mixed casing BarCode, and BAZA below is all capitals, so the strings
        /// must stay spelled exactly as the engine stores these names.
        /// </summary>
        public dynamic BarCode
        {
            get
            {
                return algorEngine.GetVariable("BarCode");
            }
            set
            {
                algorEngine.SetVariable("BarCode", value);
            }
        }
        public dynamic BAZA
        {
            get
            {
                return algorEngine.GetVariable("BAZA");
            }
            set
            {
                algorEngine.SetVariable("BAZA", value);
            }
        }
        public dynamic bb
        {
            get
            {
                return algorEngine.GetVariable("bb");
            }
            set
            {
                algorEngine.SetVariable("bb", value);
            }
        }
        public dynamic beg_rap
        {
            get
            {
                return algorEngine.GetVariable("beg_rap");
            }
            set
            {
                algorEngine.SetVariable("beg_rap", value);
            }
        }
        /// <summary>
        /// blad, blad_masa, blad_p and blad_w are four distinct keys; the shared prefix creates no
        /// link between them in this code.
        /// </summary>
        public dynamic blad
        {
            get
            {
                return algorEngine.GetVariable("blad");
            }
            set
            {
                algorEngine.SetVariable("blad", value);
            }
        }
        public dynamic blad_masa
        {
            get
            {
                return algorEngine.GetVariable("blad_masa");
            }
            set
            {
                algorEngine.SetVariable("blad_masa", value);
            }
        }
        public dynamic blad_p
        {
            get
            {
                return algorEngine.GetVariable("blad_p");
            }
            set
            {
                algorEngine.SetVariable("blad_p", value);
            }
        }
        /// <summary>
        /// Like the others, blad_w adds nothing beyond the direct forward to the engine, so any
        /// validation must happen in the engine or in callers.
        /// </summary>
        public dynamic blad_w
        {
            get
            {
                return algorEngine.GetVariable("blad_w");
            }
            set
            {
                algorEngine.SetVariable("blad_w", value);
            }
        }

    }
}

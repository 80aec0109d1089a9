/*
 * Exposes a set of script variables as C# properties on AlgorBase by forwarding every read and
 * write to algorEngine under a string key spelled like the property. No value is stored in this
 * class, so the engine's variable table is the state shared by these properties and by any other
 * code that uses the same keys. A getter calls GetVariable and a setter calls SetVariable, so
 * there is no required call order beyond algorEngine being set before first access.
 */
using QualaTro.Algor;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Typed as dynamic, so members and operators used on the returned value are bound at run
        /// time, and a mismatch shows up as a runtime exception rather than a compile error.
        /// </summary>
        public dynamic drum
        {
            get
            {
                // Each read asks the engine again and nothing is cached, so a change made in the
                // engine by other code is seen on the next access.
                return algorEngine.GetVariable("drum");
            }
            set
            {
                // The string literal, not the property name, decides which engine variable is
                // touched, so renaming the property without the literal keeps the same key.
                algorEngine.SetVariable("drum", value);
            }
        }
        public dynamic druods
        {
            get
            {
                return algorEngine.GetVariable("druods");
            }
            set
            {
                algorEngine.SetVariable("druods", value);
            }
        }
        public dynamic drusaldo
        {
            get
            {
                return algorEngine.GetVariable("drusaldo");
            }
            set
            {
                algorEngine.SetVariable("drusaldo", value);
            }
        }
        public dynamic drutermin
        {
            get
            {
                return algorEngine.GetVariable("drutermin");
            }
            set
            {
                algorEngine.SetVariable("drutermin", value);
            }
        }
        public dynamic dstart
        {
            get
            {
                return algorEngine.GetVariable("dstart");
            }
            set
            {
                algorEngine.SetVariable("dstart", value);
            }
        }
        /// <summary>
        /// Keys are whole strings, so "dt" is a different key from "dt1" or "dtn" even though they
        /// share a prefix.
        /// </summary>
        public dynamic dt
        {
            get
            {
                return algorEngine.GetVariable("dt");
            }
            set
            {
                algorEngine.SetVariable("dt", value);
            }
        }
        public dynamic dt1
        {
            get
            {
                return algorEngine.GetVariable("dt1");
            }
            set
            {
                algorEngine.SetVariable("dt1", value);
            }
        }
        /// <summary>
        /// The "a" suffixed keys, such as "dt1a", are separate names from their unsuffixed partners
        /// like "dt1".
        /// </summary>
        public dynamic dt1a
        {
            get
            {
                return algorEngine.GetVariable("dt1a");
            }
            set
            {
                algorEngine.SetVariable("dt1a", value);
            }
        }
        public dynamic dt2
        {
            get
            {
                return algorEngine.GetVariable("dt2");
            }
            set
            {
                algorEngine.SetVariable("dt2", value);
            }
        }
        public dynamic dt2a
        {
            get
            {
                return algorEngine.GetVariable("dt2a");
            }
            set
            {
                algorEngine.SetVariable("dt2a", value);
            }
        }
        public dynamic dt3
        {
            get
            {
                return algorEngine.GetVariable("dt3");
            }
            set
            {
                algorEngine.SetVariable("dt3", value);
            }
        }
        public dynamic dt3a
        {
            get
            {
                return algorEngine.GetVariable("dt3a");
            }
            set
            {
                algorEngine.SetVariable("dt3a", value);
            }
        }
        public dynamic dt4
        {
            get
            {
                return algorEngine.GetVariable("dt4");
            }
            set
            {
                algorEngine.SetVariable("dt4", value);
            }
        }
        public dynamic dt4a
        {
            get
            {
                return algorEngine.GetVariable("dt4a");
            }
            set
            {
                algorEngine.SetVariable("dt4a", value);
            }
        }
        public dynamic dtb
        {
            get
            {
                return algorEngine.GetVariable("dtb");
            }
            set
            {
                algorEngine.SetVariable("dtb", value);
            }
        }
        public dynamic dterm
        {
            get
            {
                return algorEngine.GetVariable("dterm");
            }
            set
            {
                algorEngine.SetVariable("dterm", value);
            }
        }
        public dynamic dtm
        {
            get
            {
                return algorEngine.GetVariable("dtm");
            }
            set
            {
                // A compound assignment such as dtm += 1 expands to this getter followed by this
                // setter, so it makes two separate engine calls.
                algorEngine.SetVariable("dtm", value);
            }
        }
        public dynamic dtn
        {
            get
            {
                return algorEngine.GetVariable("dtn");
            }
            set
            {
                // The value is handed to SetVariable as is, with no conversion or check in this
                // class.
                algorEngine.SetVariable("dtn", value);
            }
        }
    }
}

/*
 * Exposes a set of engine-held variables as dynamic properties on the algorithm base class, so
 * algorithm code can read and assign them like fields. Every getter passes a fixed string key to
 * algorEngine.GetVariable, and every setter passes the same key with the assigned value to
 * algorEngine.SetVariable. The class keeps no storage of its own. Each key string is spelled
 * exactly like its property name, and any access dereferences algorEngine, so it must be assigned
 * first.
 */
using System.Collections.Concurrent;
using System.Dynamic;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Because the type is dynamic, whatever GetVariable returns is handed back without a
        /// compile-time type check, and member access or arithmetic on it is bound only at run
        /// time.
        /// </summary>
        public dynamic d_w
        {
            // Nothing is cached here, so every read of a property makes its own GetVariable call,
            // and two reads in a row are two separate lookups.
            get
            {
                return algorEngine.GetVariable("d_w");
            }
            set
            {
                // The key literal must stay identical to the one in the getter, or writes and
                // reads of this property would use different keys.
                algorEngine.SetVariable("d_w", value);
            }
        }
        public dynamic d_w_do
        {
            get
            {
                return algorEngine.GetVariable("d_w_do");
            }
            set
            {
                algorEngine.SetVariable("d_w_do", value);
            }
        }
        /// <summary>
        /// d_w, d_w_do and d_w_od each pass their whole string as the key, and no prefix handling
        /// happens in this class.
        /// </summary>
        public dynamic d_w_od
        {
            get
            {
                return algorEngine.GetVariable("d_w_od");
            }
            set
            {
                algorEngine.SetVariable("d_w_od", value);
            }
        }
        public dynamic d_waznosci
        {
            get
            {
                return algorEngine.GetVariable("d_waznosci");
            }
            set
            {
                algorEngine.SetVariable("d_waznosci", value);
            }
        }
        public dynamic d_wlasna
        {
            get
            {
                return algorEngine.GetVariable("d_wlasna");
            }
            set
            {
                algorEngine.SetVariable("d_wlasna", value);
            }
        }
        public dynamic d_wypalty1
        {
            get
            {
                return algorEngine.GetVariable("d_wypalty1");
            }
            set
            {
                algorEngine.SetVariable("d_wypalty1", value);
            }
        }
        public dynamic d_wypelnienia
        {
            get
            {
                return algorEngine.GetVariable("d_wypelnienia");
            }
            set
            {
                algorEngine.SetVariable("d_wypelnienia", value);
            }
        }
        public dynamic d_wyplaty
        {
            get
            {
                return algorEngine.GetVariable("d_wyplaty");
            }
            set
            {
                algorEngine.SetVariable("d_wyplaty", value);
            }
        }
        public dynamic d_wyplaty1
        {
            get
            {
                return algorEngine.GetVariable("d_wyplaty1");
            }
            set
            {
                algorEngine.SetVariable("d_wyplaty1", value);
            }
        }
        public dynamic d_wyplaty2
        {
            get
            {
                return algorEngine.GetVariable("d_wyplaty2");
            }
            set
            {
                algorEngine.SetVariable("d_wyplaty2", value);
            }
        }
        public dynamic d_zap
        {
            get
            {
                return algorEngine.GetVariable("d_zap");
            }
            set
            {
                algorEngine.SetVariable("d_zap", value);
            }
        }
        public dynamic d_zap1
        {
            get
            {
                return algorEngine.GetVariable("d_zap1");
            }
            set
            {
                algorEngine.SetVariable("d_zap1", value);
            }
        }
        public dynamic d_zap2
        {
            get
            {
                return algorEngine.GetVariable("d_zap2");
            }
            set
            {
                algorEngine.SetVariable("d_zap2", value);
            }
        }
        /// <summary>
        /// The last character of d_zapO is the letter O, so its key differs from d_zap and from the
        /// numbered d_zap1 and d_zap2.
        /// </summary>
        public dynamic d_zapO
        {
            get
            {
                return algorEngine.GetVariable("d_zapO");
            }
            set
            {
                algorEngine.SetVariable("d_zapO", value);
            }
        }
        /// <summary>
        /// These keys have a digit right after the d instead of an underscore, and they are passed
        /// exactly as written, with no parsing of the digits.
        /// </summary>
        public dynamic d0
        {
            get
            {
                return algorEngine.GetVariable("d0");
            }
            set
            {
                algorEngine.SetVariable("d0", value);
            }
        }
        public dynamic d06C
        {
            get
            {
                return algorEngine.GetVariable("d06C");
            }
            set
            {
                algorEngine.SetVariable("d06C", value);
            }
        }
        public dynamic d07C
        {
            get
            {
                return algorEngine.GetVariable("d07C");
            }
            set
            {
                algorEngine.SetVariable("d07C", value);
            }
        }
        /// <summary>
        /// A null assigned here goes straight to SetVariable, because the setter does no checking
        /// of its own.
        /// </summary>
        public dynamic d1
        {
            get
            {
                return algorEngine.GetVariable("d1");
            }
            set
            {
                algorEngine.SetVariable("d1", value);
            }
        }
    }
}

/*
 * Exposes a set of named algorithm variables as properties of AlgorBase, and every one of the
 * eighteen properties here stores nothing itself. Each getter and setter passes its own name as a
 * string key to algorEngine.GetVariable or SetVariable, so the engine owns the values and the
 * properties are only typed entry points into it. Because this is a partial class, the algorEngine
 * member these accessors rely on must be set up before any property here is read or written.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Typed as dynamic, so callers can assign or read any value; type mismatches only show up
        /// at run time when the value is used.
        /// </summary>
        public dynamic findwys
        {
            get
            {
                // No local copy is kept, so every read goes back to the engine and sees changes
                // made there through any other path.
                return algorEngine.GetVariable("findwys");
            }
            set
            {
                // The string key must match the property name exactly; renaming the property
                // without changing this literal would tie it to a different engine variable.
                algorEngine.SetVariable("findwys", value);
            }
        }
        /// <summary>
        /// The key keeps the capital letter as written, so it is passed to the engine as "Firma"
        /// and not in lower case.
        /// </summary>
        public dynamic Firma
        {
            get
            {
                return algorEngine.GetVariable("Firma");
            }
            set
            {
                algorEngine.SetVariable("Firma", value);
            }
        }
        /// <summary>
        /// Like its neighbours, the getter and setter share one key string, so a read returns what
        /// the most recent write through this key stored.
        /// </summary>
        public dynamic FK
        {
            get
            {
                return algorEngine.GetVariable("FK");
            }
            set
            {
                algorEngine.SetVariable("FK", value);
            }
        }
        public dynamic fl
        {
            get
            {
                return algorEngine.GetVariable("fl");
            }
            set
            {
                algorEngine.SetVariable("fl", value);
            }
        }
        /// <summary>
        /// The suffix is part of the key, so "fl_20" is a separate variable from "fl" and does not
        /// share its value.
        /// </summary>
        public dynamic fl_20
        {
            get
            {
                return algorEngine.GetVariable("fl_20");
            }
            set
            {
                algorEngine.SetVariable("fl_20", value);
            }
        }
        public dynamic fl_b
        {
            get
            {
                return algorEngine.GetVariable("fl_b");
            }
            set
            {
                algorEngine.SetVariable("fl_b", value);
            }
        }
        /// <summary>
        /// Same forwarding pattern: the key "fl_del" is passed unchanged on both get and set.
        /// </summary>
        public dynamic fl_del
        {
            get
            {
                return algorEngine.GetVariable("fl_del");
            }
            set
            {
                algorEngine.SetVariable("fl_del", value);
            }
        }
        public dynamic fl_kal
        {
            get
            {
                return algorEngine.GetVariable("fl_kal");
            }
            set
            {
                algorEngine.SetVariable("fl_kal", value);
            }
        }
        public dynamic fl_nag
        {
            get
            {
                return algorEngine.GetVariable("fl_nag");
            }
            set
            {
                algorEngine.SetVariable("fl_nag", value);
            }
        }
        public dynamic fl_new
        {
            get
            {
                return algorEngine.GetVariable("fl_new");
            }
            set
            {
                algorEngine.SetVariable("fl_new", value);
            }
        }
        public dynamic fl_ok
        {
            get
            {
                return algorEngine.GetVariable("fl_ok");
            }
            set
            {
                algorEngine.SetVariable("fl_ok", value);
            }
        }
        public dynamic fl_pers
        {
            get
            {
                return algorEngine.GetVariable("fl_pers");
            }
            set
            {
                algorEngine.SetVariable("fl_pers", value);
            }
        }
        public dynamic fl_r
        {
            get
            {
                return algorEngine.GetVariable("fl_r");
            }
            set
            {
                algorEngine.SetVariable("fl_r", value);
            }
        }
        public dynamic fl_s
        {
            get
            {
                return algorEngine.GetVariable("fl_s");
            }
            set
            {
                algorEngine.SetVariable("fl_s", value);
            }
        }
        /// <summary>
        /// "flaga" is its own key and shares no storage with the "fl" variables, even though their
        /// names start alike.
        /// </summary>
        public dynamic flaga
        {
            get
            {
                return algorEngine.GetVariable("flaga");
            }
            set
            {
                algorEngine.SetVariable("flaga", value);
            }
        }
        public dynamic font
        {
            get
            {
                return algorEngine.GetVariable("font");
            }
            set
            {
                algorEngine.SetVariable("font", value);
            }
        }
        /// <summary>
        /// Stored under "font_dx", separately from "font", so setting one leaves the other
        /// unchanged.
        /// </summary>
        public dynamic font_dx
        {
            get
            {
                return algorEngine.GetVariable("font_dx");
            }
            set
            {
                algorEngine.SetVariable("font_dx", value);
            }
        }
        /// <summary>
        /// This is the last variable here, forwarded through the engine under the key "font1" in
        /// the same way.
        /// </summary>
        public dynamic font1
        {
            get
            {
                return algorEngine.GetVariable("font1");
            }
            set
            {
                algorEngine.SetVariable("font1", value);
            }
        }
    }
}

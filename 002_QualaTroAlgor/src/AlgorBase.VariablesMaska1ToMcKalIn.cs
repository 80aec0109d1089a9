/*
 * Each property here maps one script-level variable name onto the algorEngine member, so C# code
 * can read and write it like a field. The getter calls GetVariable and the setter calls
 * SetVariable with a fixed string key; nothing is stored or cached in this class. Any other code
 * that uses the same key through algorEngine shares the same value. Because the properties are
 * dynamic, member access and conversions on the result are resolved at run time, not compile time.
 */
namespace QualaTro.Algor
{
    public  abstract partial class AlgorBase
    {
        public dynamic maska1
        {
            // No value is cached here, so reading maska1 twice calls GetVariable twice, and the
            // results can differ if the engine's variable changed in between.
            get
            {
                return algorEngine.GetVariable("maska1");
            }
            set
            {
                // The setter hands value to SetVariable unchanged; no type check or conversion
                // happens on this side.
                algorEngine.SetVariable("maska1", value);
            }
        }
        public dynamic maska2
        {
            get
            {
                return algorEngine.GetVariable("maska2");
            }
            set
            {
                algorEngine.SetVariable("maska2", value);
            }
        }
        /// <summary>
        /// The key string is a literal, separate from the property name, so renaming the property
        /// in C# does not rename the engine variable; both must be kept in step by hand.
        /// </summary>
        public dynamic maskEdit
        {
            get
            {
                return algorEngine.GetVariable("maskEdit");
            }
            set
            {
                algorEngine.SetVariable("maskEdit", value);
            }
        }
        public dynamic master_button
        {
            get
            {
                return algorEngine.GetVariable("master_button");
            }
            set
            {
                algorEngine.SetVariable("master_button", value);
            }
        }
        public dynamic master_name
        {
            get
            {
                return algorEngine.GetVariable("master_name");
            }
            set
            {
                algorEngine.SetVariable("master_name", value);
            }
        }
        public dynamic masterpanelname
        {
            get
            {
                return algorEngine.GetVariable("masterpanelname");
            }
            set
            {
                algorEngine.SetVariable("masterpanelname", value);
            }
        }
        /// <summary>
        /// As with the other properties, maw exposes whatever object the engine holds, and a type
        /// mismatch only surfaces at run time where the dynamic value is used.
        /// </summary>
        public dynamic maw
        {
            get
            {
                return algorEngine.GetVariable("maw");
            }
            set
            {
                algorEngine.SetVariable("maw", value);
            }
        }
        /// <summary>
        /// MAX and MC pass their upper-case keys exactly as written, so they match only engine
        /// variables spelled that way, and mc_a, mc_b and the other mc_ keys are separate strings.
        /// </summary>
        public dynamic MAX
        {
            get
            {
                return algorEngine.GetVariable("MAX");
            }
            set
            {
                algorEngine.SetVariable("MAX", value);
            }
        }
        public dynamic max_dkum
        {
            get
            {
                return algorEngine.GetVariable("max_dkum");
            }
            set
            {
                algorEngine.SetVariable("max_dkum", value);
            }
        }
        public dynamic maxkol
        {
            get
            {
                return algorEngine.GetVariable("maxkol");
            }
            set
            {
                algorEngine.SetVariable("maxkol", value);
            }
        }
        public dynamic maxLength
        {
            get
            {
                return algorEngine.GetVariable("maxLength");
            }
            set
            {
                algorEngine.SetVariable("maxLength", value);
            }
        }
        public dynamic MC
        {
            get
            {
                return algorEngine.GetVariable("MC");
            }
            set
            {
                algorEngine.SetVariable("MC", value);
            }
        }
        public dynamic mc_a
        {
            get
            {
                return algorEngine.GetVariable("mc_a");
            }
            set
            {
                algorEngine.SetVariable("mc_a", value);
            }
        }
        public dynamic mc_b
        {
            get
            {
                return algorEngine.GetVariable("mc_b");
            }
            set
            {
                algorEngine.SetVariable("mc_b", value);
            }
        }
        public dynamic mc_combo
        {
            get
            {
                return algorEngine.GetVariable("mc_combo");
            }
            set
            {
                algorEngine.SetVariable("mc_combo", value);
            }
        }
        public dynamic mc_fzpz
        {
            get
            {
                return algorEngine.GetVariable("mc_fzpz");
            }
            set
            {
                algorEngine.SetVariable("mc_fzpz", value);
            }
        }
        public dynamic mc_kal
        {
            get
            {
                return algorEngine.GetVariable("mc_kal");
            }
            set
            {
                algorEngine.SetVariable("mc_kal", value);
            }
        }
        /// <summary>
        /// mc_kal_in is a separate key from mc_kal, so writing one does not go through the other's
        /// property.
        /// </summary>
        public dynamic mc_kal_in
        {
            get
            {
                return algorEngine.GetVariable("mc_kal_in");
            }
            set
            {
                algorEngine.SetVariable("mc_kal_in", value);
            }
        }
    }
}

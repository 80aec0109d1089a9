/*
 * Exposes variables held by the algorEngine object as dynamic properties on AlgorBase, so
 * algorithm code can read and write them like ordinary members. Each getter passes its name string
 * to algorEngine.GetVariable and returns the result, and each setter passes the same string with
 * the assigned value to SetVariable. The class stores none of these values itself, so every read
 * and write goes to the engine at the moment it is made. Because the properties are dynamic, type
 * checks on these values happen at run time, not at compile time.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        #region Automatically created Properties

        /// <summary>
        /// The string literal must match the property name exactly; renaming one without the other
        /// would point the property at a different engine variable.
        /// </summary>
        public dynamic TMcKalb
        {
            get
            {
                // The result is returned without caching or conversion, so member access on it
                // binds at run time, and a wrong member or type fails with a runtime binder
                // exception rather than a compile error.
                return algorEngine.GetVariable("TMcKalb");
            }
            set
            {
                // The value is forwarded unchanged, so any conversion or validation is left to
                // SetVariable.
                algorEngine.SetVariable("TMcKalb", value);
            }
        }

        public dynamic TMg
        {
            get
            {
                return algorEngine.GetVariable("TMg");
            }
            set
            {
                algorEngine.SetVariable("TMg", value);
            }
        }

        public dynamic TMIHide
        {
            get
            {
                return algorEngine.GetVariable("TMIHide");
            }
            set
            {
                algorEngine.SetVariable("TMIHide", value);
            }
        }

        public dynamic TMM
        {
            get
            {
                return algorEngine.GetVariable("TMM");
            }
            set
            {
                algorEngine.SetVariable("TMM", value);
            }
        }

        public dynamic TMMM
        {
            get
            {
                return algorEngine.GetVariable("TMMM");
            }
            set
            {
                algorEngine.SetVariable("TMMM", value);
            }
        }

        public dynamic TMODUL
        {
            get
            {
                return algorEngine.GetVariable("TMODUL");
            }
            set
            {
                algorEngine.SetVariable("TMODUL", value);
            }
        }

        /// <summary>
        /// Tmp is looked up by name like every other property here, so a value written to it stays
        /// in the engine until something overwrites it.
        /// </summary>
        public dynamic Tmp
        {
            get
            {
                return algorEngine.GetVariable("Tmp");
            }
            set
            {
                algorEngine.SetVariable("Tmp", value);
            }
        }

        /// <summary>
        /// tn and TN are separate C# properties passing the strings "tn" and "TN". Whether they
        /// stay apart in the engine depends on how it compares names.
        /// </summary>
        public dynamic tn
        {
            get
            {
                return algorEngine.GetVariable("tn");
            }
            set
            {
                algorEngine.SetVariable("tn", value);
            }
        }

        public dynamic TN
        {
            get
            {
                return algorEngine.GetVariable("TN");
            }
            set
            {
                algorEngine.SetVariable("TN", value);
            }
        }

        public dynamic tn2
        {
            get
            {
                return algorEngine.GetVariable("tn2");
            }
            set
            {
                algorEngine.SetVariable("tn2", value);
            }
        }

        public dynamic TNa
        {
            get
            {
                return algorEngine.GetVariable("TNa");
            }
            set
            {
                algorEngine.SetVariable("TNa", value);
            }
        }

        /// <summary>
        /// Tnadl_d and Tnadl_n differ only in their final letter, so a slip in either literal
        /// silently reads the other variable.
        /// </summary>
        public dynamic Tnadl_d
        {
            get
            {
                return algorEngine.GetVariable("Tnadl_d");
            }
            set
            {
                algorEngine.SetVariable("Tnadl_d", value);
            }
        }

        public dynamic Tnadl_n
        {
            get
            {
                return algorEngine.GetVariable("Tnadl_n");
            }
            set
            {
                algorEngine.SetVariable("Tnadl_n", value);
            }
        }

        public dynamic TNag1
        {
            get
            {
                return algorEngine.GetVariable("TNag1");
            }
            set
            {
                algorEngine.SetVariable("TNag1", value);
            }
        }

        public dynamic TNag2
        {
            get
            {
                return algorEngine.GetVariable("TNag2");
            }
            set
            {
                algorEngine.SetVariable("TNag2", value);
            }
        }

        public dynamic TNag3
        {
            get
            {
                return algorEngine.GetVariable("TNag3");
            }
            set
            {
                algorEngine.SetVariable("TNag3", value);
            }
        }

        public dynamic TNagB
        {
            get
            {
                return algorEngine.GetVariable("TNagB");
            }
            set
            {
                algorEngine.SetVariable("TNagB", value);
            }
        }

        /// <summary>
        /// TNagl ends in a lowercase l, while TNag1 above ends in the digit one, so these two names
        /// are easy to confuse when editing.
        /// </summary>
        public dynamic TNagl
        {
            get
            {
                return algorEngine.GetVariable("TNagl");
            }
            set
            {
                algorEngine.SetVariable("TNagl", value);
            }
        }
        #endregion



    }
}

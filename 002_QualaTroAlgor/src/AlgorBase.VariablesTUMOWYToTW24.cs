/*
 * Exposes variables held by algorEngine as dynamic properties on AlgorBase, so algorithm code can
 * read and write them like ordinary members. Each getter calls algorEngine.GetVariable and each
 * setter calls algorEngine.SetVariable with a string key spelled exactly as the property name. No
 * value is cached here, so every access goes through the engine and sees its current state.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Because the type is dynamic, members and conversions on the returned value are bound at
        /// run time, so a wrong-type use fails only when executed.
        /// </summary>
        public dynamic TUMOWY
        {
            // The key literal is separate from the property name; renaming the property without
            // changing this string leaves it reading the old key.
            get { return algorEngine.GetVariable("TUMOWY"); }
            set { algorEngine.SetVariable("TUMOWY", value); }
        }

        public dynamic TUr
        {
            get { return algorEngine.GetVariable("TUr"); }
            set { algorEngine.SetVariable("TUr", value); }
        }

        public dynamic TUrzad
        {
            get { return algorEngine.GetVariable("TUrzad"); }
            set { algorEngine.SetVariable("TUrzad", value); }
        }

        public dynamic TUs
        {
            get { return algorEngine.GetVariable("TUs"); }
            set { algorEngine.SetVariable("TUs", value); }
        }

        public dynamic TUSER
        {
            get { return algorEngine.GetVariable("TUSER"); }
            set { algorEngine.SetVariable("TUSER", value); }
        }

        public dynamic TVAL
        {
            get { return algorEngine.GetVariable("TVAL"); }
            set { algorEngine.SetVariable("TVAL", value); }
        }

        public dynamic TVALID
        {
            get { return algorEngine.GetVariable("TVALID"); }
            set { algorEngine.SetVariable("TVALID", value); }
        }

        public dynamic TValue
        {
            get { return algorEngine.GetVariable("TValue"); }
            set { algorEngine.SetVariable("TValue", value); }
        }

        public dynamic TVAT
        {
            get { return algorEngine.GetVariable("TVAT"); }
            set { algorEngine.SetVariable("TVAT", value); }
        }

        /// <summary>
        /// The keys for tw and TW differ only in letter case; whether they reach different values
        /// depends on how the engine compares names.
        /// </summary>
        public dynamic tw
        {
            get { return algorEngine.GetVariable("tw"); }
            set { algorEngine.SetVariable("tw", value); }
        }

        public dynamic TW
        {
            get { return algorEngine.GetVariable("TW"); }
            set { algorEngine.SetVariable("TW", value); }
        }

        public dynamic tw1
        {
            get { return algorEngine.GetVariable("tw1"); }
            set { algorEngine.SetVariable("tw1", value); }
        }

        public dynamic tw2
        {
            get { return algorEngine.GetVariable("tw2"); }
            set { algorEngine.SetVariable("tw2", value); }
        }

        /// <summary>
        /// TW20 through TW24 follow the same pattern; a new one needs both accessors with its own
        /// key literal.
        /// </summary>
        public dynamic TW20
        {
            get { return algorEngine.GetVariable("TW20"); }
            set { algorEngine.SetVariable("TW20", value); }
        }

        public dynamic TW21
        {
            get { return algorEngine.GetVariable("TW21"); }
            set { algorEngine.SetVariable("TW21", value); }
        }

        public dynamic TW22
        {
            get { return algorEngine.GetVariable("TW22"); }
            set { algorEngine.SetVariable("TW22", value); }
        }

        public dynamic TW23
        {
            get { return algorEngine.GetVariable("TW23"); }
            set { algorEngine.SetVariable("TW23", value); }
        }

        public dynamic TW24
        {
            get { return algorEngine.GetVariable("TW24"); }
            // The setter forwards value unchanged, null included; any checking is left to
            // SetVariable.
            set { algorEngine.SetVariable("TW24", value); }
        }
    }
}

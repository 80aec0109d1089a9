/*
 * Exposes variables held by algorEngine as dynamic properties of AlgorBase, so code in the class
 * can read and assign them like fields. Each getter calls GetVariable and each setter calls
 * SetVariable, using a string key equal to the property's own name. No value is stored in this
 * part of the class, so every read goes back to the engine and sees whatever was last set there.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The getter returns dynamic, so member access and arithmetic on the result are resolved
        /// at run time against whatever type the engine hands back. Type mismatches therefore
        /// surface only where the value is used, not here.
        /// </summary>
        public dynamic lp0
        {
            get { return algorEngine.GetVariable("lp0"); }
            // value is dynamic, so SetVariable is bound at run time from the value's actual type.
            set { algorEngine.SetVariable("lp0", value); }
        }

        public dynamic lp1
        {
            // The key string must match the property name exactly; a mistyped key would read or
            // write a different engine variable with no compile-time error.
            get { return algorEngine.GetVariable("lp1"); }
            set { algorEngine.SetVariable("lp1", value); }
        }

        public dynamic lp2
        {
            get { return algorEngine.GetVariable("lp2"); }
            set { algorEngine.SetVariable("lp2", value); }
        }

        public dynamic lp2003
        {
            get { return algorEngine.GetVariable("lp2003"); }
            set { algorEngine.SetVariable("lp2003", value); }
        }

        public dynamic lp3
        {
            get { return algorEngine.GetVariable("lp3"); }
            set { algorEngine.SetVariable("lp3", value); }
        }

        public dynamic lpa
        {
            get { return algorEngine.GetVariable("lpa"); }
            set { algorEngine.SetVariable("lpa", value); }
        }

        public dynamic lpan
        {
            get { return algorEngine.GetVariable("lpan"); }
            set { algorEngine.SetVariable("lpan", value); }
        }

        public dynamic lpl
        {
            get { return algorEngine.GetVariable("lpl"); }
            set { algorEngine.SetVariable("lpl", value); }
        }

        public dynamic lpn
        {
            get { return algorEngine.GetVariable("lpn"); }
            set { algorEngine.SetVariable("lpn", value); }
        }

        public dynamic lporz
        {
            get { return algorEngine.GetVariable("lporz"); }
            set { algorEngine.SetVariable("lporz", value); }
        }

        public dynamic lporz_max
        {
            get { return algorEngine.GetVariable("lporz_max"); }
            set { algorEngine.SetVariable("lporz_max", value); }
        }

        public dynamic lpp
        {
            get { return algorEngine.GetVariable("lpp"); }
            set { algorEngine.SetVariable("lpp", value); }
        }

        public dynamic lpz
        {
            get { return algorEngine.GetVariable("lpz"); }
            set { algorEngine.SetVariable("lpz", value); }
        }

        public dynamic LToler
        {
            get { return algorEngine.GetVariable("LToler"); }
            set { algorEngine.SetVariable("LToler", value); }
        }

        public dynamic m
        {
            get { return algorEngine.GetVariable("m"); }
            set { algorEngine.SetVariable("m", value); }
        }

        /// <summary>
        /// M and m pass keys that differ only in case, so whether they share a value depends on how
        /// the engine compares names.
        /// </summary>
        public dynamic M
        {
            get { return algorEngine.GetVariable("M"); }
            set { algorEngine.SetVariable("M", value); }
        }

        public dynamic m_kal
        {
            get { return algorEngine.GetVariable("m_kal"); }
            set { algorEngine.SetVariable("m_kal", value); }
        }

        public dynamic m_kalf
        {
            // Reads are not cached, so two reads of m_kalf can differ if the engine variable was
            // set in between.
            get { return algorEngine.GetVariable("m_kalf"); }
            set { algorEngine.SetVariable("m_kalf", value); }
        }
    }
}

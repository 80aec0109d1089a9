/*
 * Exposes engine variables as dynamic properties on AlgorBase. Each getter reads, and each setter
 * writes, the variable of the same name through algorEngine, so code using these properties and
 * code using algorEngine directly see one shared value. The class keeps no copy of its own, and
 * every access goes to the engine, so algorEngine must be assigned before any of these properties
 * is touched.
 */
using Microsoft.CSharp;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The property is dynamic, so member access and arithmetic on the returned value are bound
        /// at run time, and a type mismatch shows up as a runtime exception rather than a compile
        /// error.
        /// </summary>
        public dynamic s_vat
        {
            get { return algorEngine.GetVariable("s_vat"); }
            set { algorEngine.SetVariable("s_vat", value); }
        }

        public dynamic s_wart1
        {
            get { return algorEngine.GetVariable("s_wart1"); }
            set { algorEngine.SetVariable("s_wart1", value); }
        }

        public dynamic s_wersja
        {
            get { return algorEngine.GetVariable("s_wersja"); }
            set { algorEngine.SetVariable("s_wersja", value); }
        }

        public dynamic s_wynagr2
        {
            get { return algorEngine.GetVariable("s_wynagr2"); }
            set { algorEngine.SetVariable("s_wynagr2", value); }
        }

        public dynamic s_zero
        {
            get { return algorEngine.GetVariable("s_zero"); }
            set { algorEngine.SetVariable("s_zero", value); }
        }

        public dynamic s_zero_e
        {
            get { return algorEngine.GetVariable("s_zero_e"); }
            set { algorEngine.SetVariable("s_zero_e", value); }
        }

        public dynamic s_zl
        {
            get { return algorEngine.GetVariable("s_zl"); }
            set { algorEngine.SetVariable("s_zl", value); }
        }

        public dynamic s_zwoln
        {
            get { return algorEngine.GetVariable("s_zwoln"); }
            set { algorEngine.SetVariable("s_zwoln", value); }
        }

        public dynamic s0
        {
            get { return algorEngine.GetVariable("s0"); }
            set { algorEngine.SetVariable("s0", value); }
        }

        public dynamic s1
        {
            get { return algorEngine.GetVariable("s1"); }
            set { algorEngine.SetVariable("s1", value); }
        }

        /// <summary>
        /// S1 and s1 pass name strings that differ only in case; editing either literal could point
        /// this property at the variable the other one reads and writes.
        /// </summary>
        public dynamic S1
        {
            get { return algorEngine.GetVariable("S1"); }
            set { algorEngine.SetVariable("S1", value); }
        }

        public dynamic s1_fz
        {
            get { return algorEngine.GetVariable("s1_fz"); }
            set { algorEngine.SetVariable("s1_fz", value); }
        }

        public dynamic s1_ksdow
        {
            get { return algorEngine.GetVariable("s1_ksdow"); }
            set { algorEngine.SetVariable("s1_ksdow", value); }
        }

        public dynamic s1_old
        {
            get { return algorEngine.GetVariable("s1_old"); }
            set { algorEngine.SetVariable("s1_old", value); }
        }

        public dynamic s1_wyn
        {
            get { return algorEngine.GetVariable("s1_wyn"); }
            set { algorEngine.SetVariable("s1_wyn", value); }
        }

        public dynamic s1_zus
        {
            get { return algorEngine.GetVariable("s1_zus"); }
            set { algorEngine.SetVariable("s1_zus", value); }
        }

        public dynamic s10
        {
            get { return algorEngine.GetVariable("s10"); }
            set { algorEngine.SetVariable("s10", value); }
        }

        /// <summary>
        /// The name literal is the only link between the property and the engine variable, so a
        /// mistyped string still compiles but reads and writes a different variable.
        /// </summary>
        public dynamic s11
        {
            get { return algorEngine.GetVariable("s11"); }
            set { algorEngine.SetVariable("s11", value); }
        }
    }
}

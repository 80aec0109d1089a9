/*
 * Exposes engine-held variables as dynamic properties on AlgorBase, each getter reading and each
 * setter writing the variable whose string key matches the property name exactly. No value is kept
 * in the class itself: every read and write goes through algorEngine, so it must refer to an
 * engine before any of these properties is used. Code elsewhere that calls GetVariable or
 * SetVariable with the same key works on that same variable. Because the type is dynamic, member
 * access and operators on a returned value are resolved at run time.
 */
using QualaTro.Algor;
using System.Dynamic;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key is a hand-written string literal, so renaming the property does not change the
        /// engine key; keep the two in step if other callers use that key.
        /// </summary>
        public dynamic num_pa_n
        {
            get { return algorEngine.GetVariable("num_pa_n"); }
            set { algorEngine.SetVariable("num_pa_n", value); }
        }
        public dynamic num_wz
        {
            get { return algorEngine.GetVariable("num_wz"); }
            set { algorEngine.SetVariable("num_wz", value); }
        }
        public dynamic num_wz_n
        {
            get { return algorEngine.GetVariable("num_wz_n"); }
            set { algorEngine.SetVariable("num_wz_n", value); }
        }
        public dynamic numer
        {
            get { return algorEngine.GetVariable("numer"); }
            set { algorEngine.SetVariable("numer", value); }
        }
        /// <summary>
        /// NUMER passes a key that differs from numer only in letter case; whether the two reach
        /// one variable or two depends on how the engine compares keys.
        /// </summary>
        public dynamic NUMER
        {
            get { return algorEngine.GetVariable("NUMER"); }
            set { algorEngine.SetVariable("NUMER", value); }
        }
        public dynamic numer_tabeli
        {
            get { return algorEngine.GetVariable("numer_tabeli"); }
            set { algorEngine.SetVariable("numer_tabeli", value); }
        }
        public dynamic numerp
        {
            get { return algorEngine.GetVariable("numerp"); }
            set { algorEngine.SetVariable("numerp", value); }
        }
        public dynamic numLength
        {
            get { return algorEngine.GetVariable("numLength"); }
            set { algorEngine.SetVariable("numLength", value); }
        }
        public dynamic nvb
        {
            get { return algorEngine.GetVariable("nvb"); }
            set { algorEngine.SetVariable("nvb", value); }
        }
        public dynamic NW
        {
            get { return algorEngine.GetVariable("NW"); }
            set { algorEngine.SetVariable("NW", value); }
        }
        public dynamic nwod
        {
            get { return algorEngine.GetVariable("nwod"); }
            set { algorEngine.SetVariable("nwod", value); }
        }
        public dynamic nx
        {
            get { return algorEngine.GetVariable("nx"); }
            set { algorEngine.SetVariable("nx", value); }
        }
        public dynamic nz
        {
            get { return algorEngine.GetVariable("nz"); }
            set { algorEngine.SetVariable("nz", value); }
        }
        public dynamic nz12
        {
            get { return algorEngine.GetVariable("nz12"); }
            set { algorEngine.SetVariable("nz12", value); }
        }
        public dynamic nz13_24
        {
            get { return algorEngine.GetVariable("nz13_24"); }
            set { algorEngine.SetVariable("nz13_24", value); }
        }
        public dynamic nz21
        {
            get { return algorEngine.GetVariable("nz21"); }
            set { algorEngine.SetVariable("nz21", value); }
        }
        public dynamic nz24_13
        {
            get { return algorEngine.GetVariable("nz24_13"); }
            set { algorEngine.SetVariable("nz24_13", value); }
        }
        /// <summary>
        /// Assignment forwards the value unchanged, with no conversion or check here, so what a
        /// later read returns is up to the engine.
        /// </summary>
        public dynamic nz34
        {
            get { return algorEngine.GetVariable("nz34"); }
            set { algorEngine.SetVariable("nz34", value); }
        }
    }
}

/*
 * Exposes engine-held variables as dynamic properties on AlgorBase. Every getter and setter
 * forwards to algorEngine with a fixed string key, so algorithm code can read and write these
 * values like fields while the engine keeps the actual state.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Nothing is cached in this class. A read calls GetVariable and a write calls SetVariable
        /// every time. The key literal, not the property name, decides which engine variable is
        /// touched.
        /// </summary>
        public dynamic tyt2_1
        {
            get { return algorEngine.GetVariable("tyt2_1"); }
            // The value is typed dynamic, so no compile-time type check happens here. Whatever is
            // assigned reaches SetVariable unchanged.
            set { algorEngine.SetVariable("tyt2_1", value); }
        }
        public dynamic tyt2_2
        {
            get { return algorEngine.GetVariable("tyt2_2"); }
            set { algorEngine.SetVariable("tyt2_2", value); }
        }
        public dynamic tytkol
        {
            get { return algorEngine.GetVariable("tytkol"); }
            set { algorEngine.SetVariable("tytkol", value); }
        }
        public dynamic tytRaport
        {
            get { return algorEngine.GetVariable("tytRaport"); }
            set { algorEngine.SetVariable("tytRaport", value); }
        }
        public dynamic tytul
        {
            get { return algorEngine.GetVariable("tytul"); }
            set { algorEngine.SetVariable("tytul", value); }
        }
        public dynamic tytul1
        {
            get { return algorEngine.GetVariable("tytul1"); }
            set { algorEngine.SetVariable("tytul1", value); }
        }
        public dynamic tytulem
        {
            get { return algorEngine.GetVariable("tytulem"); }
            set { algorEngine.SetVariable("tytulem", value); }
        }
        public dynamic TZ
        {
            get { return algorEngine.GetVariable("TZ"); }
            set { algorEngine.SetVariable("TZ", value); }
        }
        public dynamic TZakres
        {
            get { return algorEngine.GetVariable("TZakres"); }
            set { algorEngine.SetVariable("TZakres", value); }
        }
        /// <summary>
        /// Tzam here and TZam below are separate C# members whose names differ only in case. Each
        /// passes its own key spelling to the engine, so code must use the exact casing of the one
        /// it means.
        /// </summary>
        public dynamic Tzam
        {
            get { return algorEngine.GetVariable("Tzam"); }
            set { algorEngine.SetVariable("Tzam", value); }
        }
        public dynamic TZam
        {
            get { return algorEngine.GetVariable("TZam"); }
            set { algorEngine.SetVariable("TZam", value); }
        }
        public dynamic Tzam_g
        {
            get { return algorEngine.GetVariable("Tzam_g"); }
            set { algorEngine.SetVariable("Tzam_g", value); }
        }
        public dynamic TZamOK
        {
            get { return algorEngine.GetVariable("TZamOK"); }
            set { algorEngine.SetVariable("TZamOK", value); }
        }
        public dynamic TZap
        {
            get { return algorEngine.GetVariable("TZap"); }
            set { algorEngine.SetVariable("TZap", value); }
        }
        public dynamic TZapW
        {
            get { return algorEngine.GetVariable("TZapW"); }
            set { algorEngine.SetVariable("TZapW", value); }
        }
        public dynamic TZC
        {
            get { return algorEngine.GetVariable("TZC"); }
            set { algorEngine.SetVariable("TZC", value); }
        }
        public dynamic Tzmiana
        {
            get { return algorEngine.GetVariable("Tzmiana"); }
            set { algorEngine.SetVariable("Tzmiana", value); }
        }
        /// <summary>
        /// As with the other properties, a read returns whatever GetVariable yields for this key,
        /// with no default or conversion applied here.
        /// </summary>
        public dynamic TZmien
        {
            get { return algorEngine.GetVariable("TZmien"); }
            set { algorEngine.SetVariable("TZmien", value); }
        }
    }
}

/*
 * Exposes named engine variables as dynamic properties on AlgorBase. Each getter calls
 * algorEngine.GetVariable and each setter calls algorEngine.SetVariable, using a string key
 * spelled exactly like the property name. The class stores nothing itself, so every read goes back
 * to the engine and every write goes straight to it. Using any property here therefore needs
 * algorEngine to be set.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Because the type is dynamic, member access and conversions on the returned value are
        /// bound at run time, so a type mismatch shows up as a runtime binder error, not a compile
        /// error.
        /// </summary>
        public dynamic zm_if { get { return algorEngine.GetVariable("zm_if"); } set { algorEngine.SetVariable("zm_if", value); } }
        public dynamic zmiana { get { return algorEngine.GetVariable("zmiana"); } set { algorEngine.SetVariable("zmiana", value); } }
        public dynamic zmien { get { return algorEngine.GetVariable("zmien"); } set { algorEngine.SetVariable("zmien", value); } }
        public dynamic znacznik { get { return algorEngine.GetVariable("znacznik"); } set { algorEngine.SetVariable("znacznik", value); } }
        public dynamic ZNACZNIK_SEL { get { return algorEngine.GetVariable("ZNACZNIK_SEL"); } set { algorEngine.SetVariable("ZNACZNIK_SEL", value); } }
        public dynamic znak { get { return algorEngine.GetVariable("znak"); } set { algorEngine.SetVariable("znak", value); } }
        public dynamic znaki { get { return algorEngine.GetVariable("znaki"); } set { algorEngine.SetVariable("znaki", value); } }
        public dynamic zovat { get { return algorEngine.GetVariable("zovat"); } set { algorEngine.SetVariable("zovat", value); } }
        public dynamic zp { get { return algorEngine.GetVariable("zp"); } set { algorEngine.SetVariable("zp", value); } }
        public dynamic ZR01REJid { get { return algorEngine.GetVariable("ZR01REJid"); } set { algorEngine.SetVariable("ZR01REJid", value); } }
        public dynamic zrodl { get { return algorEngine.GetVariable("zrodl"); } set { algorEngine.SetVariable("zrodl", value); } }
        public dynamic pef_xml { get { return algorEngine.GetVariable("pef_xml"); } set { algorEngine.SetVariable("pef_xml", value); } }
        public dynamic zus { get { return algorEngine.GetVariable("zus"); } set { algorEngine.SetVariable("zus", value); } }
        
        /// <summary>
        /// zwol and ZWOL are separate properties with keys that differ only in case; whether they
        /// reach one engine variable or two depends on how algorEngine compares names.
        /// </summary>
        public dynamic zwol { get { return algorEngine.GetVariable("zwol"); } set { algorEngine.SetVariable("zwol", value); } }
        public dynamic ZWOL { get { return algorEngine.GetVariable("ZWOL"); } set { algorEngine.SetVariable("ZWOL", value); } }
        public dynamic zwolnieni { get { return algorEngine.GetVariable("zwolnieni"); } set { algorEngine.SetVariable("zwolnieni", value); } }
        public dynamic zwz_ma { get { return algorEngine.GetVariable("zwz_ma"); } set { algorEngine.SetVariable("zwz_ma", value); } }
        public dynamic zwz_wn { get { return algorEngine.GetVariable("zwz_wn"); } set { algorEngine.SetVariable("zwz_wn", value); } }

    }
}

/*
 * Exposes a set of variables held by algorEngine as properties of AlgorBase, so derived algorithm
 * code can read and assign them by property name. No property stores anything itself. Each getter
 * calls algorEngine.GetVariable and each setter calls algorEngine.SetVariable with a fixed string
 * key equal to the property name, so the values live in the engine rather than in this class.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Nothing is cached here, so reading sl_kasa twice makes two GetVariable calls. Because
        /// the type is dynamic, any member use on the result is only checked at run time.
        /// </summary>
        public dynamic sl_kasa { get => algorEngine.GetVariable("sl_kasa"); set => algorEngine.SetVariable("sl_kasa", value); }
        public dynamic sld { get => algorEngine.GetVariable("sld"); set => algorEngine.SetVariable("sld", value); }
        public dynamic slow { get => algorEngine.GetVariable("slow"); set => algorEngine.SetVariable("slow", value); }
        public dynamic slownie { get => algorEngine.GetVariable("slownie"); set => algorEngine.SetVariable("slownie", value); }
        public dynamic slownie_netto_wal { get => algorEngine.GetVariable("slownie_netto_wal"); set => algorEngine.SetVariable("slownie_netto_wal", value); }
        public dynamic slownie_netto_zl { get => algorEngine.GetVariable("slownie_netto_zl"); set => algorEngine.SetVariable("slownie_netto_zl", value); }
        public dynamic slownie_vat_zl { get => algorEngine.GetVariable("slownie_vat_zl"); set => algorEngine.SetVariable("slownie_vat_zl", value); }
        public dynamic slownie2 { get => algorEngine.GetVariable("slownie2"); set => algorEngine.SetVariable("slownie2", value); }
        public dynamic sm { get => algorEngine.GetVariable("sm"); set => algorEngine.SetVariable("sm", value); }
        public dynamic sm1 { get => algorEngine.GetVariable("sm1"); set => algorEngine.SetVariable("sm1", value); }
        public dynamic sm2 { get => algorEngine.GetVariable("sm2"); set => algorEngine.SetVariable("sm2", value); }
        public dynamic sma { get => algorEngine.GetVariable("sma"); set => algorEngine.SetVariable("sma", value); }
        public dynamic smaw { get => algorEngine.GetVariable("smaw"); set => algorEngine.SetVariable("smaw", value); }
        public dynamic sn { get => algorEngine.GetVariable("sn"); set => algorEngine.SetVariable("sn", value); }
        public dynamic so { get => algorEngine.GetVariable("so"); set => algorEngine.SetVariable("so", value); }
        /// <summary>
        /// Keys are string literals rather than nameof, so renaming a property here leaves it bound
        /// to the old engine name. sodset, sodset_zw and sodset1 are three distinct variables.
        /// </summary>
        public dynamic sodset { get => algorEngine.GetVariable("sodset"); set => algorEngine.SetVariable("sodset", value); }
        public dynamic sodset_zw { get => algorEngine.GetVariable("sodset_zw"); set => algorEngine.SetVariable("sodset_zw", value); }
        public dynamic sodset1 { get => algorEngine.GetVariable("sodset1"); set => algorEngine.SetVariable("sodset1", value); }
    }
}

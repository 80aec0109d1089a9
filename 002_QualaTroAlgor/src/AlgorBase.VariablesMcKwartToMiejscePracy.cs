/*
 * Exposes a set of named engine variables as dynamic properties on the shared partial base class.
 * Each getter asks algorEngine for the value stored under a key that repeats the property name,
 * and each setter stores the new value under that same key. The class therefore holds no copy of
 * these values, and every access goes through the engine.
 */
using System.Web;
namespace QualaTro.Algor {
    public abstract partial class AlgorBase {
        /// <summary>
        /// Because the type is dynamic, operations on the returned value are bound at run time, so
        /// a wrong type shows up only when used. The key literal must match by hand; renaming the
        /// property alone still reaches the old key.
        /// </summary>
        public dynamic mc_kwart { get { return algorEngine.GetVariable("mc_kwart"); } set { algorEngine.SetVariable("mc_kwart", value); } }
        public dynamic mc_nar { get { return algorEngine.GetVariable("mc_nar"); } set { algorEngine.SetVariable("mc_nar", value); } }
        public dynamic mc_t { get { return algorEngine.GetVariable("mc_t"); } set { algorEngine.SetVariable("mc_t", value); } }
        public dynamic mc_zapis { get { return algorEngine.GetVariable("mc_zapis"); } set { algorEngine.SetVariable("mc_zapis", value); } }
        public dynamic mca { get { return algorEngine.GetVariable("mca"); } set { algorEngine.SetVariable("mca", value); } }
        public dynamic mcb { get { return algorEngine.GetVariable("mcb"); } set { algorEngine.SetVariable("mcb", value); } }
        public dynamic mcKala { get { return algorEngine.GetVariable("mcKala"); } set { algorEngine.SetVariable("mcKala", value); } }
        public dynamic mcKalb { get { return algorEngine.GetVariable("mcKalb"); } set { algorEngine.SetVariable("mcKalb", value); } }
        public dynamic mcx { get { return algorEngine.GetVariable("mcx"); } set { algorEngine.SetVariable("mcx", value); } }
        /// <summary>
        /// mg and MG pass keys that differ only in letter case, so whether they reach separate
        /// values depends on how algorEngine compares keys.
        /// </summary>
        public dynamic mg { get { return algorEngine.GetVariable("mg"); } set { algorEngine.SetVariable("mg", value); } }
        public dynamic MG { get { return algorEngine.GetVariable("MG"); } set { algorEngine.SetVariable("MG", value); } }
        public dynamic mgtyp_i { get { return algorEngine.GetVariable("mgtyp_i"); } set { algorEngine.SetVariable("mgtyp_i", value); } }
        public dynamic mgtyp_w { get { return algorEngine.GetVariable("mgtyp_w"); } set { algorEngine.SetVariable("mgtyp_w", value); } }
        /// <summary>
        /// These related names each pass their own full key, so this code does no prefix matching
        /// between them.
        /// </summary>
        public dynamic miejsce { get { return algorEngine.GetVariable("miejsce"); } set { algorEngine.SetVariable("miejsce", value); } }
        public dynamic miejsce_data { get { return algorEngine.GetVariable("miejsce_data"); } set { algorEngine.SetVariable("miejsce_data", value); } }
        public dynamic miejsce_kon { get { return algorEngine.GetVariable("miejsce_kon"); } set { algorEngine.SetVariable("miejsce_kon", value); } }
        public dynamic miejsce_prac { get { return algorEngine.GetVariable("miejsce_prac"); } set { algorEngine.SetVariable("miejsce_prac", value); } }
        public dynamic miejsce_pracy { get { return algorEngine.GetVariable("miejsce_pracy"); } set { algorEngine.SetVariable("miejsce_pracy", value); } }
    }
}


/*
 * Exposes named variables held by algorEngine as dynamic properties on AlgorBase, with no state of
 * its own. Every getter calls algorEngine.GetVariable and every setter calls
 * algorEngine.SetVariable, passing a string equal to the property name. Nothing is cached, so each
 * read returns whatever the engine holds at that moment. Values set through a property are read
 * back by any other code that asks the engine for the same key.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase 
	{
		#region Properties
        /// <summary>
        /// The key is the property name exactly as written, including case. Renaming a property
        /// without editing its string keeps the old engine key, so the two must be changed
        /// together.
        /// </summary>
        public dynamic Rap { get { return algorEngine.GetVariable("Rap"); } set { algorEngine.SetVariable("Rap", value); } }
        /// <summary>
        /// Rap and rap_kg are passed to the engine as separate keys, so writing one does not change
        /// the other.
        /// </summary>
        public dynamic rap_kg { get { return algorEngine.GetVariable("rap_kg"); } set { algorEngine.SetVariable("rap_kg", value); } }
        public dynamic raport { get { return algorEngine.GetVariable("raport"); } set { algorEngine.SetVariable("raport", value); } }
        public dynamic raport_data { get { return algorEngine.GetVariable("raport_data"); } set { algorEngine.SetVariable("raport_data", value); } }
        public dynamic raport_regon { get { return algorEngine.GetVariable("raport_regon"); } set { algorEngine.SetVariable("raport_regon", value); } }
        public dynamic raport_dp2 { get { return algorEngine.GetVariable("raport_dp2"); } set { algorEngine.SetVariable("raport_dp2", value); } }
        public dynamic raport_dy { get { return algorEngine.GetVariable("raport_dy"); } set { algorEngine.SetVariable("raport_dy", value); } }
        public dynamic raport_miejsce_data { get { return algorEngine.GetVariable("raport_miejsce_data"); } set { algorEngine.SetVariable("raport_miejsce_data", value); } }
        public dynamic raport_move { get { return algorEngine.GetVariable("raport_move"); } set { algorEngine.SetVariable("raport_move", value); } }
        public dynamic raport_nazwa { get { return algorEngine.GetVariable("raport_nazwa"); } set { algorEngine.SetVariable("raport_nazwa", value); } }
        public dynamic raport_nazwa_rm1 { get { return algorEngine.GetVariable("raport_nazwa_rm1"); } set { algorEngine.SetVariable("raport_nazwa_rm1", value); } }
        public dynamic raport_nazwa_rm2 { get { return algorEngine.GetVariable("raport_nazwa_rm2"); } set { algorEngine.SetVariable("raport_nazwa_rm2", value); } }
        public dynamic raport_selekcja { get { return algorEngine.GetVariable("raport_selekcja"); } set { algorEngine.SetVariable("raport_selekcja", value); } }
        public dynamic raport_strona { get { return algorEngine.GetVariable("raport_strona"); } set { algorEngine.SetVariable("raport_strona", value); } }
        public dynamic raport_wydruk { get { return algorEngine.GetVariable("raport_wydruk"); } set { algorEngine.SetVariable("raport_wydruk", value); } }
        public dynamic raport_bdo { get { return algorEngine.GetVariable("raport_bdo"); } set { algorEngine.SetVariable("raport_bdo", value); } }
        /// <summary>
        /// raportDruk and raportPar are passed with camel case, so the engine receives
        /// "raportDruk", not an underscore form like the other raport keys.
        /// </summary>
        public dynamic raportDruk { get { return algorEngine.GetVariable("raportDruk"); } set { algorEngine.SetVariable("raportDruk", value); } }
        public dynamic raportPar { get { return algorEngine.GetVariable("raportPar"); } set { algorEngine.SetVariable("raportPar", value); } }
        #endregion
    }
}

/*
 * Exposes a fixed set of named algorithm variables as dynamic properties on AlgorBase, each getter
 * reading and each setter writing the engine variable whose string key equals the property name.
 * Nothing is cached here: every access goes through algorEngine, so a read returns whatever the
 * engine holds at that moment, and algorEngine must be non-null before any property is used.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// value is dynamic, so SetVariable is bound at run time from the value's actual type.
        /// </summary>
        public dynamic p_prrmm_p { get { return algorEngine.GetVariable("p_prrmm_p"); } set { algorEngine.SetVariable("p_prrmm_p", value); } }
		/// <summary>
		/// Each of p_rok and p_rok1 through p_rok4 reaches its own engine key; the digit is part of
		/// the key string, not an index into a collection.
		/// </summary>
		public dynamic p_rok { get { return algorEngine.GetVariable("p_rok"); } set { algorEngine.SetVariable("p_rok", value); } }
		public dynamic p_rok_kal { get { return algorEngine.GetVariable("p_rok_kal"); } set { algorEngine.SetVariable("p_rok_kal", value); } }
		public dynamic p_rok1 { get { return algorEngine.GetVariable("p_rok1"); } set { algorEngine.SetVariable("p_rok1", value); } }
		public dynamic p_rok2 { get { return algorEngine.GetVariable("p_rok2"); } set { algorEngine.SetVariable("p_rok2", value); } }
		public dynamic p_rok3 { get { return algorEngine.GetVariable("p_rok3"); } set { algorEngine.SetVariable("p_rok3", value); } }
		public dynamic p_rok4 { get { return algorEngine.GetVariable("p_rok4"); } set { algorEngine.SetVariable("p_rok4", value); } }
		/// <summary>
		/// p_rokkal and p_rokKal pass key strings that differ only in letter case, as do p_rokkal2
		/// and p_rokKal2, so a rename must keep each property's key exactly as written.
		/// </summary>
		public dynamic p_rokkal { get { return algorEngine.GetVariable("p_rokkal"); } set { algorEngine.SetVariable("p_rokkal", value); } }
		public dynamic p_rokKal { get { return algorEngine.GetVariable("p_rokKal"); } set { algorEngine.SetVariable("p_rokKal", value); } }
		public dynamic p_rokKal1 { get { return algorEngine.GetVariable("p_rokKal1"); } set { algorEngine.SetVariable("p_rokKal1", value); } }
		public dynamic p_rokkal2 { get { return algorEngine.GetVariable("p_rokkal2"); } set { algorEngine.SetVariable("p_rokkal2", value); } }
		public dynamic p_rokKal2 { get { return algorEngine.GetVariable("p_rokKal2"); } set { algorEngine.SetVariable("p_rokKal2", value); } }
		public dynamic p_rokKal3 { get { return algorEngine.GetVariable("p_rokKal3"); } set { algorEngine.SetVariable("p_rokKal3", value); } }
		public dynamic p_rokKal4 { get { return algorEngine.GetVariable("p_rokKal4"); } set { algorEngine.SetVariable("p_rokKal4", value); } }
		/// <summary>
		/// Because these return dynamic, member access or conversion on a value read from the
		/// engine is checked only at run time.
		/// </summary>
		public dynamic p_select_ilkont { get { return algorEngine.GetVariable("p_select_ilkont"); } set { algorEngine.SetVariable("p_select_ilkont", value); } }
		public dynamic p_select_mc { get { return algorEngine.GetVariable("p_select_mc"); } set { algorEngine.SetVariable("p_select_mc", value); } }
		public dynamic p_select_obril { get { return algorEngine.GetVariable("p_select_obril"); } set { algorEngine.SetVariable("p_select_obril", value); } }
		public dynamic p_select_rok { get { return algorEngine.GetVariable("p_select_rok"); } set { algorEngine.SetVariable("p_select_rok", value); } }
	}
}

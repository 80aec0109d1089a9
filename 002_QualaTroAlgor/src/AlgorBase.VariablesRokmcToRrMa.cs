/*
 * Exposes variables held by algorEngine as dynamic properties of AlgorBase. Each getter calls
 * algorEngine.GetVariable and each setter calls algorEngine.SetVariable with the property's own
 * name as key, so this class stores nothing and every access goes through the engine.
 */
namespace QualaTro.Algor {
	public abstract partial class AlgorBase {

		#region RkEngine - working with environ
		/// <summary>
		/// Being dynamic, checks on the returned value wait until run time, so a wrong assumption
		/// about its type fails at the call site, not at compile time.
		/// </summary>
		public dynamic rokmc { get { return algorEngine.GetVariable("rokmc"); } set { algorEngine.SetVariable("rokmc", value); } }

		/// <summary>
		/// rokmc, RokMc and ROKMC are separate C# members, each passing its own spelling as key.
		/// </summary>
		public dynamic RokMc { get { return algorEngine.GetVariable("RokMc"); } set { algorEngine.SetVariable("RokMc", value); } }

		public dynamic ROKMC { get { return algorEngine.GetVariable("ROKMC"); } set { algorEngine.SetVariable("ROKMC", value); } }

		public dynamic rokmc_zapis { get { return algorEngine.GetVariable("rokmc_zapis"); } set { algorEngine.SetVariable("rokmc_zapis", value); } }

		public dynamic rokmc01 { get { return algorEngine.GetVariable("rokmc01"); } set { algorEngine.SetVariable("rokmc01", value); } }

		public dynamic rokp { get { return algorEngine.GetVariable("rokp"); } set { algorEngine.SetVariable("rokp", value); } }

		public dynamic rokpit { get { return algorEngine.GetVariable("rokpit"); } set { algorEngine.SetVariable("rokpit", value); } }

		public dynamic ROld { get { return algorEngine.GetVariable("ROld"); } set { algorEngine.SetVariable("ROld", value); } }

		public dynamic rowne { get { return algorEngine.GetVariable("rowne"); } set { algorEngine.SetVariable("rowne", value); } }

		public dynamic ROZ { get { return algorEngine.GetVariable("ROZ"); } set { algorEngine.SetVariable("ROZ", value); } }

		public dynamic roz_wyn { get { return algorEngine.GetVariable("roz_wyn"); } set { algorEngine.SetVariable("roz_wyn", value); } }

		public dynamic rozr { get { return algorEngine.GetVariable("rozr"); } set { algorEngine.SetVariable("rozr", value); } }

		public dynamic RozrDekl { get { return algorEngine.GetVariable("RozrDekl"); } set { algorEngine.SetVariable("RozrDekl", value); } }

		public dynamic rozw { get { return algorEngine.GetVariable("rozw"); } set { algorEngine.SetVariable("rozw", value); } }

		public dynamic Rpoz { get { return algorEngine.GetVariable("Rpoz"); } set { algorEngine.SetVariable("Rpoz", value); } }

		public dynamic Rpoz_g { get { return algorEngine.GetVariable("Rpoz_g"); } set { algorEngine.SetVariable("Rpoz_g", value); } }

		/// <summary>
		/// Each key string must match its property name; renaming one without the other reaches a
		/// different engine variable.
		/// </summary>
		public dynamic rr { get { return algorEngine.GetVariable("rr"); } set { algorEngine.SetVariable("rr", value); } }

		public dynamic rr_ma { get { return algorEngine.GetVariable("rr_ma"); } set { algorEngine.SetVariable("rr_ma", value); } }
		#endregion
	}
}

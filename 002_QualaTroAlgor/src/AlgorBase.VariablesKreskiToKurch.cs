/*
 * Exposes named values held by algorEngine as dynamic properties of AlgorBase, so derived
 * algorithm code can read and write them like fields. Each getter passes the property's own name
 * as the key to GetVariable, and each setter passes that same key to SetVariable, so the engine
 * holds the values rather than this class. The ksiegi getter alone adds a fallback.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// Values are dynamic, so member access and conversions on them are resolved at run time
		/// and type errors appear there, not at compile time.
		/// </summary>
		public dynamic Kreski
		{
			get { return algorEngine.GetVariable("Kreski"); }
			set { algorEngine.SetVariable("Kreski", value); }
		}
		public dynamic kropki
		{
			get { return algorEngine.GetVariable("kropki"); }
			set { algorEngine.SetVariable("kropki", value); }
		}
		public dynamic Kryteria
		{
			get { return algorEngine.GetVariable("Kryteria"); }
			set { algorEngine.SetVariable("Kryteria", value); }
		}
		public dynamic ks
		{
			get { return algorEngine.GetVariable("ks"); }
			set { algorEngine.SetVariable("ks", value); }
		}
		/// <summary>
		/// The key "KS" differs from the ks property's key only in letter case.
		/// </summary>
		public dynamic KS
		{
			get { return algorEngine.GetVariable("KS"); }
			set { algorEngine.SetVariable("KS", value); }
		}
		public dynamic ksiega
		{
			get { return algorEngine.GetVariable("ksiega"); }
			set { algorEngine.SetVariable("ksiega", value); }
		}
		public dynamic ksiegi
		{
			// A null from GetVariable falls back to the engine's ksiegi member, so this getter
			// returns null only when both are null.
			get { return algorEngine.GetVariable("ksiegi") ?? algorEngine.ksiegi; }
			set { algorEngine.SetVariable("ksiegi", value); }
		}
		public dynamic ksiegia
		{
			get { return algorEngine.GetVariable("ksiegia"); }
			set { algorEngine.SetVariable("ksiegia", value); }
		}
		public dynamic ksiegib
		{
			get { return algorEngine.GetVariable("ksiegib"); }
			set { algorEngine.SetVariable("ksiegib", value); }
		}
		public dynamic ksub
		{
			get { return algorEngine.GetVariable("ksub"); }
			set { algorEngine.SetVariable("ksub", value); }
		}
		public dynamic kulum
		{
			get { return algorEngine.GetVariable("kulum"); }
			set { algorEngine.SetVariable("kulum", value); }
		}
		public dynamic kum_1
		{
			get { return algorEngine.GetVariable("kum_1"); }
			set { algorEngine.SetVariable("kum_1", value); }
		}
		public dynamic kum1
		{
			get { return algorEngine.GetVariable("kum1"); }
			set { algorEngine.SetVariable("kum1", value); }
		}
		public dynamic kumul_indek
		{
			get { return algorEngine.GetVariable("kumul_indek"); }
			set { algorEngine.SetVariable("kumul_indek", value); }
		}
		public dynamic kumul1
		{
			get { return algorEngine.GetVariable("kumul1"); }
			set { algorEngine.SetVariable("kumul1", value); }
		}
		public dynamic kumul2
		{
			get { return algorEngine.GetVariable("kumul2"); }
			set { algorEngine.SetVariable("kumul2", value); }
		}
		public dynamic kumulacja
		{
			get { return algorEngine.GetVariable("kumulacja"); }
			set { algorEngine.SetVariable("kumulacja", value); }
		}
		public dynamic kurch
		{
			get { return algorEngine.GetVariable("kurch"); }
			set { algorEngine.SetVariable("kurch", value); }
		}
	}
}

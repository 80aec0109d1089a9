/*
 * Exposes variables held by algorEngine as C# properties. Each getter calls
 * algorEngine.GetVariable and each setter calls algorEngine.SetVariable, passing the property's
 * own name as the key. Nothing is cached here, so every read goes back to the engine.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// The string key must match the property name exactly. If one is renamed without the
		/// other, the property will read and write a different engine variable.
		/// </summary>
		public dynamic _zlepr { get { return algorEngine.GetVariable("_zlepr"); } set { algorEngine.SetVariable("_zlepr", value); } }
		public dynamic a { get { return algorEngine.GetVariable("a"); } set { algorEngine.SetVariable("a", value); } }
		/// <summary>
		/// This passes the key "A", which is a different literal from the "a" on the line above.
		/// Both properties can exist because C# member names are case-sensitive.
		/// </summary>
		public dynamic A { get { return algorEngine.GetVariable("A"); } set { algorEngine.SetVariable("A", value); } }
		public dynamic a_b { get { return algorEngine.GetVariable("a_b"); } set { algorEngine.SetVariable("a_b", value); } }
		public dynamic a_keyT { get { return algorEngine.GetVariable("a_keyT"); } set { algorEngine.SetVariable("a_keyT", value); } }
		public dynamic a_rok { get { return algorEngine.GetVariable("a_rok"); } set { algorEngine.SetVariable("a_rok", value); } }
		public dynamic a_wers { get { return algorEngine.GetVariable("a_wers"); } set { algorEngine.SetVariable("a_wers", value); } }
		public dynamic a1 { get { return algorEngine.GetVariable("a1"); } set { algorEngine.SetVariable("a1", value); } }
		public dynamic a2 { get { return algorEngine.GetVariable("a2"); } set { algorEngine.SetVariable("a2", value); } }
		public dynamic a3 { get { return algorEngine.GetVariable("a3"); } set { algorEngine.SetVariable("a3", value); } }
		public dynamic a4 { get { return algorEngine.GetVariable("a4"); } set { algorEngine.SetVariable("a4", value); } }
		public dynamic a5 { get { return algorEngine.GetVariable("a5"); } set { algorEngine.SetVariable("a5", value); } }
		public dynamic a6 { get { return algorEngine.GetVariable("a6"); } set { algorEngine.SetVariable("a6", value); } }
		public dynamic a7 { get { return algorEngine.GetVariable("a7"); } set { algorEngine.SetVariable("a7", value); } }
		public dynamic aa { get { return algorEngine.GetVariable("aa"); } set { algorEngine.SetVariable("aa", value); } }
		public dynamic aaa { get { return algorEngine.GetVariable("aaa"); } set { algorEngine.SetVariable("aaa", value); } }
		public dynamic ab { get { return algorEngine.GetVariable("ab"); } set { algorEngine.SetVariable("ab", value); } }
		/// <summary>
		/// Values are typed dynamic, so member access and operators on them bind at run time. A
		/// type mismatch shows up as a runtime binder exception, not a compile error.
		/// </summary>
		public dynamic abcNADRUK { get { return algorEngine.GetVariable("abcNADRUK"); } set { algorEngine.SetVariable("abcNADRUK", value); } }
	}
}

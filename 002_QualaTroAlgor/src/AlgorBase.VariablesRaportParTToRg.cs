/*
 * Exposes variables held by algorEngine as dynamic properties of AlgorBase, so derived algorithm
 * code can read and write them with ordinary property syntax. Each getter calls
 * algorEngine.GetVariable and each setter calls algorEngine.SetVariable, passing a string key
 * equal to the property name. Nothing is cached in the class, so every read and write goes through
 * the engine.
 */
using Newtonsoft.Json;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
		#region some database variables as properties
		/// <summary>
		/// Typed dynamic, so the compiler checks no member access or conversion on the value, and
		/// mistakes show up only at run time.
		/// </summary>
		public dynamic RaportParT { set { algorEngine.SetVariable("RaportParT", value); } get { return algorEngine.GetVariable("RaportParT"); } }
		public dynamic RATA { set { algorEngine.SetVariable("RATA", value); } get { return algorEngine.GetVariable("RATA"); } }
		public dynamic raty { set { algorEngine.SetVariable("raty", value); } get { return algorEngine.GetVariable("raty"); } }
		public dynamic razem { set { algorEngine.SetVariable("razem", value); } get { return algorEngine.GetVariable("razem"); } }
		public dynamic rb { set { algorEngine.SetVariable("rb", value); } get { return algorEngine.GetVariable("rb"); } }
		/// <summary>
		/// rcp_data and rcpdata pass different keys, so they address two separate engine variables.
		/// </summary>
		public dynamic rcp_data { set { algorEngine.SetVariable("rcp_data", value); } get { return algorEngine.GetVariable("rcp_data"); } }
		public dynamic rcpdata { set { algorEngine.SetVariable("rcpdata", value); } get { return algorEngine.GetVariable("rcpdata"); } }
		public dynamic RecCount2 { set { algorEngine.SetVariable("RecCount2", value); } get { return algorEngine.GetVariable("RecCount2"); } }
		public dynamic rej { set { algorEngine.SetVariable("rej", value); } get { return algorEngine.GetVariable("rej"); } }
		/// <summary>
		/// rej, Rej and REJ differ only in case and pass three distinct key strings to the engine.
		/// </summary>
		public dynamic Rej { set { algorEngine.SetVariable("Rej", value); } get { return algorEngine.GetVariable("Rej"); } }
		public dynamic REJ { set { algorEngine.SetVariable("REJ", value); } get { return algorEngine.GetVariable("REJ"); } }
		public dynamic rejestr { set { algorEngine.SetVariable("rejestr", value); } get { return algorEngine.GetVariable("rejestr"); } }
		public dynamic REJESTRY_id { set { algorEngine.SetVariable("REJESTRY_id", value); } get { return algorEngine.GetVariable("REJESTRY_id"); } }
		public dynamic rekordy { set { algorEngine.SetVariable("rekordy", value); } get { return algorEngine.GetVariable("rekordy"); } }
		public dynamic repId { set { algorEngine.SetVariable("repId", value); } get { return algorEngine.GetVariable("repId"); } }
		public dynamic result_date { set { algorEngine.SetVariable("result_date", value); } get { return algorEngine.GetVariable("result_date"); } }
		public dynamic RF { set { algorEngine.SetVariable("RF", value); } get { return algorEngine.GetVariable("RF"); } }
		/// <summary>
		/// Keys are string literals, so renaming a property does not rename the variable it
		/// reaches; the literal must be changed along with it.
		/// </summary>
		public dynamic rg { set { algorEngine.SetVariable("rg", value); } get { return algorEngine.GetVariable("rg"); } }
		#endregion

    }
}

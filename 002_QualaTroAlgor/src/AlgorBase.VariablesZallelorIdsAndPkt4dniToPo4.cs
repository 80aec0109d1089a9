/*
 * Exposes a set of engine variables as dynamic properties on AlgorBase, so algorithm code can read
 * and assign them like fields. Each getter calls algorEngine.GetVariable and each setter calls
 * algorEngine.SetVariable, using a string key equal to the property's own name. The values are
 * therefore held by the engine rather than by this object, and any other code reaching the engine
 * under the same key sees the same value.
 */
using System.Numerics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// The value comes back as dynamic, so member access and conversions on it are resolved at
		/// run time, and a wrong type only surfaces then.
		/// </summary>
		public dynamic ZALLELOR_DZIE_REJ_id { get { return algorEngine.GetVariable("ZALLELOR_DZIE_REJ_id"); } set {algorEngine.SetVariable("ZALLELOR_DZIE_REJ_id", value); } }
		public dynamic ZALLELOR_WAG_REJ_id { get { return algorEngine.GetVariable("ZALLELOR_WAG_REJ_id"); } set {algorEngine.SetVariable("ZALLELOR_WAG_REJ_id", value); } }
		public dynamic pkt4dni { get { return algorEngine.GetVariable("pkt4dni"); } set {algorEngine.SetVariable("pkt4dni", value); } }
		/// <summary>
		/// pl and PL, like pn and PN below, pass keys that differ only in case, so each property
		/// reads and writes its own key string.
		/// </summary>
		public dynamic pl { get { return algorEngine.GetVariable("pl"); } set {algorEngine.SetVariable("pl", value); } }
		public dynamic PL { get { return algorEngine.GetVariable("PL"); } set {algorEngine.SetVariable("PL", value); } }
		public dynamic placerap { get { return algorEngine.GetVariable("placerap"); } set {algorEngine.SetVariable("placerap", value); } }
		public dynamic plec { get { return algorEngine.GetVariable("plec"); } set {algorEngine.SetVariable("plec", value); } }
		public dynamic plik { get { return algorEngine.GetVariable("plik"); } set {algorEngine.SetVariable("plik", value); } }
		public dynamic pln { get { return algorEngine.GetVariable("pln"); } set {algorEngine.SetVariable("pln", value); } }
		public dynamic pmw { get { return algorEngine.GetVariable("pmw"); } set {algorEngine.SetVariable("pmw", value); } }
		public dynamic pn { get { return algorEngine.GetVariable("pn"); } set {algorEngine.SetVariable("pn", value); } }
		public dynamic PN { get { return algorEngine.GetVariable("PN"); } set {algorEngine.SetVariable("PN", value); } }
		public dynamic PO { get { return algorEngine.GetVariable("PO"); } set {algorEngine.SetVariable("PO", value); } }
		public dynamic po_abcdefgh { get { return algorEngine.GetVariable("po_abcdefgh"); } set {algorEngine.SetVariable("po_abcdefgh", value); } }
		/// <summary>
		/// po1 through po4 each pass their own key, so from this code writing one does not touch PO
		/// or po_abcdefgh.
		/// </summary>
		public dynamic po1 { get { return algorEngine.GetVariable("po1"); } set {algorEngine.SetVariable("po1", value); } }
		public dynamic po2 { get { return algorEngine.GetVariable("po2"); } set {algorEngine.SetVariable("po2", value); } }
		public dynamic po3 { get { return algorEngine.GetVariable("po3"); } set {algorEngine.SetVariable("po3", value); } }
		public dynamic po4 { get { return algorEngine.GetVariable("po4"); } set {algorEngine.SetVariable("po4", value); } }
	}
}

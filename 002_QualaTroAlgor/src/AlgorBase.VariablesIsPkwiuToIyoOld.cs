/*
 * Exposes named variables held by algorEngine as dynamic properties of AlgorBase, so derived
 * algorithm code can read and write them as ordinary members. Each getter calls GetVariable and
 * each setter calls SetVariable with a string key equal to the property name. The class keeps no
 * copy of its own, so the engine's store is the shared state behind every property.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// The key string must stay identical to the property name. Renaming one without the other
		/// makes the property read and write a different engine variable. Because the type is
		/// dynamic, whatever the engine returns is resolved at run time rather than checked at
		/// compile time.
		/// </summary>
		public dynamic is_pkwiu { get { return algorEngine.GetVariable("is_pkwiu"); } set { algorEngine.SetVariable("is_pkwiu", value); } }
		public dynamic is_rejestr { get { return algorEngine.GetVariable("is_rejestr"); } set { algorEngine.SetVariable("is_rejestr", value); } }
		public dynamic is_rokmc { get { return algorEngine.GetVariable("is_rokmc"); } set { algorEngine.SetVariable("is_rokmc", value); } }
		public dynamic is_sort_ilosc { get { return algorEngine.GetVariable("is_sort_ilosc"); } set { algorEngine.SetVariable("is_sort_ilosc", value); } }
		public dynamic is_sort_kosz { get { return algorEngine.GetVariable("is_sort_kosz"); } set { algorEngine.SetVariable("is_sort_kosz", value); } }
		public dynamic is_sort_sprz { get { return algorEngine.GetVariable("is_sort_sprz"); } set { algorEngine.SetVariable("is_sort_sprz", value); } }
		public dynamic is_sort_zysk { get { return algorEngine.GetVariable("is_sort_zysk"); } set { algorEngine.SetVariable("is_sort_zysk", value); } }
		public dynamic is_typdo { get { return algorEngine.GetVariable("is_typdo"); } set { algorEngine.SetVariable("is_typdo", value); } }
		public dynamic is_wart_kosz { get { return algorEngine.GetVariable("is_wart_kosz"); } set { algorEngine.SetVariable("is_wart_kosz", value); } }
		public dynamic is_wart_marza { get { return algorEngine.GetVariable("is_wart_marza"); } set { algorEngine.SetVariable("is_wart_marza", value); } }
		public dynamic is_wart_sprz { get { return algorEngine.GetVariable("is_wart_sprz"); } set { algorEngine.SetVariable("is_wart_sprz", value); } }
		public dynamic is_wart_zysk { get { return algorEngine.GetVariable("is_wart_zysk"); } set { algorEngine.SetVariable("is_wart_zysk", value); } }
		public dynamic isEdit { get { return algorEngine.GetVariable("isEdit"); } set { algorEngine.SetVariable("isEdit", value); } }
		public dynamic iy { get { return algorEngine.GetVariable("iy"); } set { algorEngine.SetVariable("iy", value); } }
		public dynamic iyk { get { return algorEngine.GetVariable("iyk"); } set { algorEngine.SetVariable("iyk", value); } }
		public dynamic iyn { get { return algorEngine.GetVariable("iyn"); } set { algorEngine.SetVariable("iyn", value); } }
		public dynamic iyo { get { return algorEngine.GetVariable("iyo"); } set { algorEngine.SetVariable("iyo", value); } }
		/// <summary>
		/// iyo_old is reached through its own key, separate from iyo, so a value reaches it only
		/// when code assigns it explicitly.
		/// </summary>
		public dynamic iyo_old { get { return algorEngine.GetVariable("iyo_old"); } set { algorEngine.SetVariable("iyo_old", value); } }
	}
}

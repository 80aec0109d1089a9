/*
 * Exposes variables held by algorEngine as dynamic properties on AlgorBase, so code in the class
 * can read and write them like fields. Each getter calls algorEngine.GetVariable and each setter
 * calls algorEngine.SetVariable with a string identical to the property name. The class stores no
 * value itself, so every read returns whatever the engine holds at that moment.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        #region zmienne listy
		/// <summary>
		/// The string key is the only link to the engine, so renaming a property leaves its key
		/// unchanged, while editing a key changes which engine variable the property reads and
		/// writes.
		/// </summary>
		public dynamic aday { get { return algorEngine.GetVariable("aday");}	set { algorEngine.SetVariable("aday",value); } }
		public dynamic adres { get { return algorEngine.GetVariable("adres");}	set { algorEngine.SetVariable("adres",value); } }
		public dynamic adres_f { get { return algorEngine.GetVariable("adres_f");}	set { algorEngine.SetVariable("adres_f",value); } }
		public dynamic adres1 { get { return algorEngine.GetVariable("adres1");}	set { algorEngine.SetVariable("adres1",value); } }
		public dynamic adres2 { get { return algorEngine.GetVariable("adres2");}	set { algorEngine.SetVariable("adres2",value); } }
		public dynamic adresat { get { return algorEngine.GetVariable("adresat");}	set { algorEngine.SetVariable("adresat",value); } }
		public dynamic aktyw { get { return algorEngine.GetVariable("aktyw");}	set { algorEngine.SetVariable("aktyw",value); } }
		public dynamic aktywne { get { return algorEngine.GetVariable("aktywne");}	set { algorEngine.SetVariable("aktywne",value); } }
		/// <summary>
		/// alg and ALG pass the keys "alg" and "ALG" as spelled, so whether they reach separate
		/// values depends on how the engine compares names.
		/// </summary>
		public dynamic alg { get { return algorEngine.GetVariable("alg");}	set { algorEngine.SetVariable("alg",value); } }
		public dynamic ALG { get { return algorEngine.GetVariable("ALG");}	set { algorEngine.SetVariable("ALG",value); } }
		public dynamic AlgDruk { get { return algorEngine.GetVariable("AlgDruk");}	set { algorEngine.SetVariable("AlgDruk",value); } }
		public dynamic amc { get { return algorEngine.GetVariable("amc");}	set { algorEngine.SetVariable("amc",value); } }
		public dynamic amc_f { get { return algorEngine.GetVariable("amc_f");}	set { algorEngine.SetVariable("amc_f",value); } }
		public dynamic amc_kal { get { return algorEngine.GetVariable("amc_kal");}	set { algorEngine.SetVariable("amc_kal",value); } }
		public dynamic an { get { return algorEngine.GetVariable("an");}	set { algorEngine.SetVariable("an",value); } }
		/// <summary>
		/// AN and an follow the same rule as ALG and alg, each passing its own spelling.
		/// </summary>
		public dynamic AN { get { return algorEngine.GetVariable("AN");}	set { algorEngine.SetVariable("AN",value); } }
		public dynamic an1 { get { return algorEngine.GetVariable("an1");}	set { algorEngine.SetVariable("an1",value); } }
		public dynamic an2 { get { return algorEngine.GetVariable("an2");}	set { algorEngine.SetVariable("an2",value); } }

		//endzmiennelisty
		#endregion

    }
}//namespace QualaTro.Algor

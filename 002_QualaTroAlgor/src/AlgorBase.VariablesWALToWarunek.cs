/*
 * Exposes named variables of the algorithm engine as dynamic properties on AlgorBase, so derived
 * code can read and assign them like ordinary members. Each getter passes the property's own name
 * as a string key to algorEngine.GetVariable, and each setter passes that key with the new value
 * to algorEngine.SetVariable. Nothing is stored on the object itself, so a read returns whatever
 * algorEngine holds for that key at that moment.
 */
namespace QualaTro.Algor {
	public abstract partial class AlgorBase {
		/// <summary>
		/// The string key matches the property name letter for letter, including case, so WAL and
		/// WALO are distinct keys. Renaming a property without changing its string leaves it bound
		/// to the old engine variable.
		/// </summary>
		public dynamic WAL { get { return algorEngine.GetVariable("WAL"); } set { algorEngine.SetVariable("WAL", value); } }
		public dynamic waliduj { get { return algorEngine.GetVariable("waliduj"); } set { algorEngine.SetVariable("waliduj", value); } }
		public dynamic WALO { get { return algorEngine.GetVariable("WALO"); } set { algorEngine.SetVariable("WALO", value); } }
		public dynamic waluta { get { return algorEngine.GetVariable("waluta"); } set { algorEngine.SetVariable("waluta", value); } }
		public dynamic walutowy { get { return algorEngine.GetVariable("walutowy"); } set { algorEngine.SetVariable("walutowy", value); } }
		public dynamic war { get { return algorEngine.GetVariable("war"); } set { algorEngine.SetVariable("war", value); } }
		/// <summary>
		/// war, war1 and war2 are separate keys, so assigning one does not change the others.
		/// </summary>
		public dynamic war1 { get { return algorEngine.GetVariable("war1"); } set { algorEngine.SetVariable("war1", value); } }
		public dynamic war2 { get { return algorEngine.GetVariable("war2"); } set { algorEngine.SetVariable("war2", value); } }
		public dynamic wariant { get { return algorEngine.GetVariable("wariant"); } set { algorEngine.SetVariable("wariant", value); } }
		public dynamic WarSelekt { get { return algorEngine.GetVariable("WarSelekt"); } set { algorEngine.SetVariable("WarSelekt", value); } }
		public dynamic WarSelekt1 { get { return algorEngine.GetVariable("WarSelekt1"); } set { algorEngine.SetVariable("WarSelekt1", value); } }
		public dynamic WarSelekt2 { get { return algorEngine.GetVariable("WarSelekt2"); } set { algorEngine.SetVariable("WarSelekt2", value); } }
		public dynamic WarSelektWAL { get { return algorEngine.GetVariable("WarSelektWAL"); } set { algorEngine.SetVariable("WarSelektWAL", value); } }
		public dynamic warszczeg { get { return algorEngine.GetVariable("warszczeg"); } set { algorEngine.SetVariable("warszczeg", value); } }
		public dynamic wart { get { return algorEngine.GetVariable("wart"); } set { algorEngine.SetVariable("wart", value); } }
		public dynamic wart2hide { get { return algorEngine.GetVariable("wart2hide"); } set { algorEngine.SetVariable("wart2hide", value); } }
		public dynamic wartosc { get { return algorEngine.GetVariable("wartosc"); } set { algorEngine.SetVariable("wartosc", value); } }
		/// <summary>
		/// Because the property is dynamic, the type of the returned value and any member use on it
		/// are checked only at run time.
		/// </summary>
		public dynamic warunek { get { return algorEngine.GetVariable("warunek"); } set { algorEngine.SetVariable("warunek", value); } }
	}
}

/*
 * Exposes variables held by algorEngine as dynamic properties on AlgorBase, so code in derived
 * classes can read and assign them like ordinary members. Each getter passes its own name as a
 * string key to GetVariable, and each setter passes that key with the assigned value to
 * SetVariable, so no value is stored in this class.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// The key string must match the property name exactly; changing one without the other
		/// makes the property read and write a different engine variable.
		/// </summary>
		public dynamic t1z{ get{return algorEngine.GetVariable("t1z"); } set{ algorEngine.SetVariable("t1z",value); } }
		public dynamic t2 { get{return algorEngine.GetVariable("t2" ); } set{ algorEngine.SetVariable("t2" ,value); } }
		/// <summary>
		/// T2 and t2 send keys that differ only in case; whether they reach separate variables
		/// depends on how the engine compares names.
		/// </summary>
		public dynamic T2 { get{return algorEngine.GetVariable("T2" ); } set{ algorEngine.SetVariable("T2" ,value); } }
		public dynamic t20{ get{return algorEngine.GetVariable("t20"); } set{ algorEngine.SetVariable("t20",value); } }
		public dynamic T2003{ get{return algorEngine.GetVariable("T2003"); } set{ algorEngine.SetVariable("T2003",value); } }
		public dynamic t22{ get{return algorEngine.GetVariable("t22"); } set{ algorEngine.SetVariable("t22",value); } }
		public dynamic t2d{ get{return algorEngine.GetVariable("t2d"); } set{ algorEngine.SetVariable("t2d",value); } }
		public dynamic t2m{ get{return algorEngine.GetVariable("t2m"); } set{ algorEngine.SetVariable("t2m",value); } }
		public dynamic t2p{ get{return algorEngine.GetVariable("t2p"); } set{ algorEngine.SetVariable("t2p",value); } }
		public dynamic t2z{ get{return algorEngine.GetVariable("t2z"); } set{ algorEngine.SetVariable("t2z",value); } }
		public dynamic t3 { get{return algorEngine.GetVariable("t3" ); } set{ algorEngine.SetVariable("t3" ,value); } }
		public dynamic T3 { get{return algorEngine.GetVariable("T3" ); } set{ algorEngine.SetVariable("T3" ,value); } }
		public dynamic T34 { get{return algorEngine.GetVariable("T34" ); } set{ algorEngine.SetVariable("T34" ,value); } }
		public dynamic t3d{ get{return algorEngine.GetVariable("t3d"); } set{ algorEngine.SetVariable("t3d",value); } }
		public dynamic t3n{ get{return algorEngine.GetVariable("t3n"); } set{ algorEngine.SetVariable("t3n",value); } }
		public dynamic t3p{ get{return algorEngine.GetVariable("t3p"); } set{ algorEngine.SetVariable("t3p",value); } }
		public dynamic t3z{ get{return algorEngine.GetVariable("t3z"); } set{ algorEngine.SetVariable("t3z",value); } }
		/// <summary>
		/// Being dynamic, values assigned here are not type-checked until run time.
		/// </summary>
		public dynamic t4 { get{return algorEngine.GetVariable("t4" ); } set{ algorEngine.SetVariable("t4" ,value); } }
	}
}

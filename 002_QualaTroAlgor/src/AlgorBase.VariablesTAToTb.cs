/*
 * Exposes variables held by the algorEngine as dynamic properties of AlgorBase, so code in derived
 * classes can read and assign them like fields. Each getter calls GetVariable and each setter
 * calls SetVariable with one fixed key, so the value is stored in the engine rather than in this
 * object, and other code using the same key sees it.
 */
using System.Xml.XPath;

namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// The key string matches the property name exactly; renaming the property without changing
		/// the string keeps it bound to the old engine variable.
		/// </summary>
		public dynamic TA{get{return algorEngine.GetVariable("TA");}set{algorEngine.SetVariable("TA",value);}}
		public dynamic tab{get{return algorEngine.GetVariable("tab");}set{algorEngine.SetVariable("tab",value);}}
		/// <summary>
		/// TA, tab and TAB pass keys that differ only in letter case; whether they reach separate
		/// variables depends on how the engine compares names.
		/// </summary>
		public dynamic TAB{get{return algorEngine.GetVariable("TAB");}set{algorEngine.SetVariable("TAB",value);}}
		public dynamic tab2{get{return algorEngine.GetVariable("tab2");}set{algorEngine.SetVariable("tab2",value);}}
		public dynamic TABA{get{return algorEngine.GetVariable("TABA");}set{algorEngine.SetVariable("TABA",value);}}
		public dynamic tabela{get{return algorEngine.GetVariable("tabela");}set{algorEngine.SetVariable("tabela",value);}}
		public dynamic Tabs{get{return algorEngine.GetVariable("Tabs");}set{algorEngine.SetVariable("Tabs",value);}}
		public dynamic tabspec{get{return algorEngine.GetVariable("tabspec");}set{algorEngine.SetVariable("tabspec",value);}}
		public dynamic TADR{get{return algorEngine.GetVariable("TADR");}set{algorEngine.SetVariable("TADR",value);}}
		public dynamic TAdres{get{return algorEngine.GetVariable("TAdres");}set{algorEngine.SetVariable("TAdres",value);}}
		public dynamic TAlg{get{return algorEngine.GetVariable("TAlg");}set{algorEngine.SetVariable("TAlg",value);}}
		public dynamic TAlgorytm{get{return algorEngine.GetVariable("TAlgorytm");}set{algorEngine.SetVariable("TAlgorytm",value);}}
		public dynamic TAnalit{get{return algorEngine.GetVariable("TAnalit");}set{algorEngine.SetVariable("TAnalit",value);}}
		public dynamic TAnalit0{get{return algorEngine.GetVariable("TAnalit0");}set{algorEngine.SetVariable("TAnalit0",value);}}
		public dynamic TANew{get{return algorEngine.GetVariable("TANew");}set{algorEngine.SetVariable("TANew",value);}}
		public dynamic TAs{get{return algorEngine.GetVariable("TAs");}set{algorEngine.SetVariable("TAs",value);}}
		public dynamic TAslin{get{return algorEngine.GetVariable("TAslin");}set{algorEngine.SetVariable("TAslin",value);}}
		/// <summary>
		/// The returned value is dynamic, so member access on it is resolved at run time, and a
		/// wrong member fails only then.
		/// </summary>
		public dynamic tb{get{return algorEngine.GetVariable("tb");}set{algorEngine.SetVariable("tb",value);}}
	}
}

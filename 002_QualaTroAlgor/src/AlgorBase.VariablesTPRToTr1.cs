/*
 * Exposes a run of named engine variables as properties of AlgorBase, each getter and setter
 * handing its own string key to algorEngine, so the values live in the engine rather than in this
 * class. Because the type is dynamic, any type mismatch surfaces only at runtime where the value
 * is used.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// The key string matches the property name exactly; changing one without the other makes
		/// the property read and write a different engine variable.
		/// </summary>
		public dynamic TPR
		{
			get { return algorEngine.GetVariable("TPR"); }
			set { algorEngine.SetVariable("TPR", value); }
		}

		public dynamic tprac
		{
			get { return algorEngine.GetVariable("tprac"); }
			set { algorEngine.SetVariable("tprac", value); }
		}

		public dynamic TPrz
		{
			get { return algorEngine.GetVariable("TPrz"); }
			set { algorEngine.SetVariable("TPrz", value); }
		}

		public dynamic tps
		{
			get { return algorEngine.GetVariable("tps"); }
			set { algorEngine.SetVariable("tps", value); }
		}

		public dynamic TPuste
		{
			get { return algorEngine.GetVariable("TPuste"); }
			set { algorEngine.SetVariable("TPuste", value); }
		}

		public dynamic tpv
		{
			get { return algorEngine.GetVariable("tpv"); }
			set { algorEngine.SetVariable("tpv", value); }
		}

		public dynamic TpWOL
		{
			get { return algorEngine.GetVariable("TpWOL"); }
			set { algorEngine.SetVariable("TpWOL", value); }
		}

		public dynamic tpz
		{
			get { return algorEngine.GetVariable("tpz"); }
			set { algorEngine.SetVariable("tpz", value); }
		}

		public dynamic tq
		{
			get { return algorEngine.GetVariable("tq"); }
			set { algorEngine.SetVariable("tq", value); }
		}

		/// <summary>
		/// TQ and tq pass keys that differ only in letter case, so whether they reach separate
		/// values depends on how algorEngine compares names.
		/// </summary>
		public dynamic TQ
		{
			get { return algorEngine.GetVariable("TQ"); }
			set { algorEngine.SetVariable("TQ", value); }
		}

		public dynamic tq0
		{
			get { return algorEngine.GetVariable("tq0"); }
			set { algorEngine.SetVariable("tq0", value); }
		}

		public dynamic tq1
		{
			get { return algorEngine.GetVariable("tq1"); }
			set { algorEngine.SetVariable("tq1", value); }
		}

		public dynamic tq2
		{
			get { return algorEngine.GetVariable("tq2"); }
			set { algorEngine.SetVariable("tq2", value); }
		}

		public dynamic tqq
		{
			get { return algorEngine.GetVariable("tqq"); }
			set { algorEngine.SetVariable("tqq", value); }
		}

		public dynamic tr
		{
			get { return algorEngine.GetVariable("tr"); }
			set { algorEngine.SetVariable("tr", value); }
		}

		/// <summary>
		/// Tr, tr and TR likewise share a spelling and differ only in case.
		/// </summary>
		public dynamic Tr
		{
			get { return algorEngine.GetVariable("Tr"); }
			set { algorEngine.SetVariable("Tr", value); }
		}

		public dynamic TR
		{
			get { return algorEngine.GetVariable("TR"); }
			set { algorEngine.SetVariable("TR", value); }
		}

		public dynamic tr1
		{
			get { return algorEngine.GetVariable("tr1"); }
			set { algorEngine.SetVariable("tr1", value); }
		}
	}
}

/*
 * Exposes variables held by algorEngine as dynamic properties of AlgorBase. Each getter reads, and
 * each setter writes, the engine variable whose key is the property's own name. The class keeps no
 * copy, so the engine stays the single store. Every access goes through algorEngine, so it must
 * refer to an engine before any of these properties is used.
 */
using System.Net.Mail;


namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// Typed as dynamic, so member access and operators on the returned value are bound at run
		/// time against whatever object the engine returns.
		/// </summary>
		public dynamic WH 
		{ 
			// The key is a literal string, so renaming the property does not rename the engine
			// variable; both must change together.
			get { return algorEngine.GetVariable("WH"); }
			set { algorEngine.SetVariable("WH",value); }
		}

		/// <summary>
		/// wh_2 and wh2 use different key strings, so they read and write separate engine
		/// variables.
		/// </summary>
		public dynamic wh_2 
		{ 
			get { return algorEngine.GetVariable("wh_2"); }
			set { algorEngine.SetVariable("wh_2",value); }
		}

		public dynamic wh_b_harm 
		{ 
			get { return algorEngine.GetVariable("wh_b_harm"); }
			set { algorEngine.SetVariable("wh_b_harm",value); }
		}

		public dynamic wh_b_nieob 
		{ 
			get { return algorEngine.GetVariable("wh_b_nieob"); }
			set { algorEngine.SetVariable("wh_b_nieob",value); }
		}

		public dynamic wh_b_rcpnb 
		{ 
			get { return algorEngine.GetVariable("wh_b_rcpnb"); }
			set { algorEngine.SetVariable("wh_b_rcpnb",value); }
		}

		public dynamic wh_b_rcpur 
		{ 
			get { return algorEngine.GetVariable("wh_b_rcpur"); }
			set { algorEngine.SetVariable("wh_b_rcpur",value); }
		}

		public dynamic wh_b_we_wy 
		{ 
			get { return algorEngine.GetVariable("wh_b_we_wy"); }
			set { algorEngine.SetVariable("wh_b_we_wy",value); }
		}

		public dynamic wh_b_wolne 
		{ 
			get { return algorEngine.GetVariable("wh_b_wolne"); }
			set { algorEngine.SetVariable("wh_b_wolne",value); }
		}

		public dynamic wh_deleg 
		{ 
			get { return algorEngine.GetVariable("wh_deleg"); }
			set { algorEngine.SetVariable("wh_deleg",value); }
		}

		public dynamic wh_gnadl 
		{ 
			get { return algorEngine.GetVariable("wh_gnadl"); }
			set { algorEngine.SetVariable("wh_gnadl",value); }
		}

		public dynamic wh_nieob 
		{ 
			get { return algorEngine.GetVariable("wh_nieob"); }
			set { algorEngine.SetVariable("wh_nieob",value); }
		}

		public dynamic wh_praca 
		{ 
			get { return algorEngine.GetVariable("wh_praca"); }
			set { algorEngine.SetVariable("wh_praca",value); }
		}

		public dynamic wh_prywat 
		{ 
			get { return algorEngine.GetVariable("wh_prywat"); }
			set { algorEngine.SetVariable("wh_prywat",value); }
		}

		public dynamic wh_spozn 
		{ 
			get { return algorEngine.GetVariable("wh_spozn"); }
			set { algorEngine.SetVariable("wh_spozn",value); }
		}

		public dynamic wh_wolne 
		{ 
			get { return algorEngine.GetVariable("wh_wolne"); }
			set { algorEngine.SetVariable("wh_wolne",value); }
		}

		public dynamic wh_zm_23 
		{ 
			get { return algorEngine.GetVariable("wh_zm_23"); }
			set { algorEngine.SetVariable("wh_zm_23",value); }
		}

		public dynamic wh1 
		{ 
			get { return algorEngine.GetVariable("wh1"); }
			set { algorEngine.SetVariable("wh1",value); }
		}

		/// <summary>
		/// Assigning here and then reading wh_2 does not return the assigned value, because the two
		/// keys differ.
		/// </summary>
		public dynamic wh2 
		{ 
			get { return algorEngine.GetVariable("wh2"); }
			set { algorEngine.SetVariable("wh2",value); }
		}
	}
}

/*
 * Exposes variables held by algorEngine as dynamic properties on AlgorBase, so algorithm code can
 * read and write them like fields. Each getter passes its key string to algorEngine.GetVariable,
 * and each setter passes the same key with the value to SetVariable. Nothing is cached here, so
 * every access goes through the engine.
 */
using Newtonsoft.Json;

namespace QualaTro.Algor {
	public abstract partial class AlgorBase {
		/// <summary>
		/// The quoted key, not the property name, decides which engine variable is used; renaming
		/// the property leaves the key as it is.
		/// </summary>
		public dynamic p_select_status {
			get { return algorEngine.GetVariable("p_select_status"); }
			set { algorEngine.SetVariable("p_select_status", value); }
		}
		public dynamic p_waluta {
			get { return algorEngine.GetVariable("p_waluta"); }
			set { algorEngine.SetVariable("p_waluta", value); }
		}
		public dynamic p0 {
			get { return algorEngine.GetVariable("p0"); }
			set { algorEngine.SetVariable("p0", value); }
		}
		public dynamic P0_dmag {
			get { return algorEngine.GetVariable("P0_dmag"); }
			set { algorEngine.SetVariable("P0_dmag", value); }
		}
		public dynamic P0_pzrw {
			get { return algorEngine.GetVariable("P0_pzrw"); }
			set { algorEngine.SetVariable("P0_pzrw", value); }
		}
		public dynamic p01C {
			get { return algorEngine.GetVariable("p01C"); }
			set { algorEngine.SetVariable("p01C", value); }
		}
		public dynamic p02 {
			get { return algorEngine.GetVariable("p02"); }
			set { algorEngine.SetVariable("p02", value); }
		}
		public dynamic p02C {
			get { return algorEngine.GetVariable("p02C"); }
			set { algorEngine.SetVariable("p02C", value); }
		}
		/// <summary>
		/// P02C and p02C are separate C# properties whose keys differ only in case; whether they
		/// reach separate values depends on how algorEngine compares keys.
		/// </summary>
		public dynamic P02C {
			get { return algorEngine.GetVariable("P02C"); }
			set { algorEngine.SetVariable("P02C", value); }
		}
		public dynamic p03 {
			get { return algorEngine.GetVariable("p03"); }
			set { algorEngine.SetVariable("p03", value); }
		}
		public dynamic p03C {
			get { return algorEngine.GetVariable("p03C"); }
			set { algorEngine.SetVariable("p03C", value); }
		}
		public dynamic P03C {
			get { return algorEngine.GetVariable("P03C"); }
			set { algorEngine.SetVariable("P03C", value); }
		}
		public dynamic p04C {
			get { return algorEngine.GetVariable("p04C"); }
			set { algorEngine.SetVariable("p04C", value); }
		}
		public dynamic P04C {
			get { return algorEngine.GetVariable("P04C"); }
			set { algorEngine.SetVariable("P04C", value); }
		}
		public dynamic p05C {
			get { return algorEngine.GetVariable("p05C"); }
			set { algorEngine.SetVariable("p05C", value); }
		}
		public dynamic P05C {
			get { return algorEngine.GetVariable("P05C"); }
			set { algorEngine.SetVariable("P05C", value); }
		}
		public dynamic p1 {
			get { return algorEngine.GetVariable("p1"); }
			set { algorEngine.SetVariable("p1", value); }
		}
		/// <summary>
		/// The result is typed dynamic, so member access on it is resolved only at run time.
		/// </summary>
		public dynamic p11 {
			get { return algorEngine.GetVariable("p11"); }
			set { algorEngine.SetVariable("p11", value); }
		}
	}
}

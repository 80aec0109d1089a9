
/*
 * Exposes a group of the algorithm's named variables as dynamic properties on AlgorBase. Every
 * getter reads and every setter writes through algorEngine, so this class holds no copy and each
 * access goes to the engine when it is made. Each property passes a string key spelled exactly
 * like the property itself.
 */
namespace QualaTro.Algor {
	public abstract partial class AlgorBase {
		/// <summary>
		/// rk and RK pass key strings that differ only in case, so pick the property whose casing
		/// matches the variable meant.
		/// </summary>
		public dynamic rk {
			get {
				return algorEngine.GetVariable("rk");
			}
			set {
				algorEngine.SetVariable("rk", value);
			}
		}

		/// <summary>
		/// Uses the upper-case key, not the one rk passes.
		/// </summary>
		public dynamic RK {
			get {
				return algorEngine.GetVariable("RK");
			}
			set {
				algorEngine.SetVariable("RK", value);
			}
		}

		/// <summary>
		/// Results are dynamic, so member access or arithmetic on them is bound at run time, and a
		/// type mismatch shows up as a runtime error rather than a compile error.
		/// </summary>
		public dynamic rkw_fak {
			get {
				return algorEngine.GetVariable("rkw_fak");
			}
			set {
				algorEngine.SetVariable("rkw_fak", value);
			}
		}

		public dynamic rkw_fakw {
			get {
				return algorEngine.GetVariable("rkw_fakw");
			}
			set {
				algorEngine.SetVariable("rkw_fakw", value);
			}
		}

		public dynamic rkw_nal {
			get {
				return algorEngine.GetVariable("rkw_nal");
			}
			set {
				algorEngine.SetVariable("rkw_nal", value);
			}
		}

		public dynamic rkw_nalw {
			get {
				return algorEngine.GetVariable("rkw_nalw");
			}
			set {
				algorEngine.SetVariable("rkw_nalw", value);
			}
		}

		public dynamic rkw_ods {
			get {
				return algorEngine.GetVariable("rkw_ods");
			}
			set {
				algorEngine.SetVariable("rkw_ods", value);
			}
		}

		public dynamic rkw_ods2 {
			get {
				return algorEngine.GetVariable("rkw_ods2");
			}
			set {
				algorEngine.SetVariable("rkw_ods2", value);
			}
		}

		public dynamic rkw_odsw {
			get {
				return algorEngine.GetVariable("rkw_odsw");
			}
			set {
				algorEngine.SetVariable("rkw_odsw", value);
			}
		}

		public dynamic rkw_zap {
			get {
				return algorEngine.GetVariable("rkw_zap");
			}
			set {
				algorEngine.SetVariable("rkw_zap", value);
			}
		}

		public dynamic rkw_zap2 {
			get {
				return algorEngine.GetVariable("rkw_zap2");
			}
			set {
				algorEngine.SetVariable("rkw_zap2", value);
			}
		}

		public dynamic rkw_zob {
			get {
				return algorEngine.GetVariable("rkw_zob");
			}
			set {
				algorEngine.SetVariable("rkw_zob", value);
			}
		}

		public dynamic rkw_zobw {
			get {
				return algorEngine.GetVariable("rkw_zobw");
			}
			set {
				algorEngine.SetVariable("rkw_zobw", value);
			}
		}

		/// <summary>
		/// rm and RM, like rk and RK, use keys that differ only in case.
		/// </summary>
		public dynamic rm {
			get {
				return algorEngine.GetVariable("rm");
			}
			set {
				algorEngine.SetVariable("rm", value);
			}
		}

		public dynamic RM {
			get {
				return algorEngine.GetVariable("RM");
			}
			set {
				algorEngine.SetVariable("RM", value);
			}
		}

		public dynamic rm_kal {
			get {
				return algorEngine.GetVariable("rm_kal");
			}
			set {
				algorEngine.SetVariable("rm_kal", value);
			}
		}

		public dynamic rm1 {
			get {
				return algorEngine.GetVariable("rm1");
			}
			set {
				algorEngine.SetVariable("rm1", value);
			}
		}

		/// <summary>
		/// Renaming a property leaves its key unchanged; the string literal must be edited too for
		/// the property to reach a different engine variable.
		/// </summary>
		public dynamic rm2 {
			get {
				return algorEngine.GetVariable("rm2");
			}
			set {
				algorEngine.SetVariable("rm2", value);
			}
		}
	}
}

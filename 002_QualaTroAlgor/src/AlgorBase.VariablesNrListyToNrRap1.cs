/*
 * Exposes a set of named variables held by the algorEngine object as dynamic properties on
 * AlgorBase, so algorithm code can read and write them like fields. Each getter calls GetVariable
 * and each setter calls SetVariable, with a string key equal to the property name. No value is
 * cached here, so every access goes through the engine and sees its current state.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
    using System.Data.Common;
namespace QualaTro.Algor {
	public abstract partial class AlgorBase {

		/// <summary>
		/// Because the type is dynamic, what the engine returns is bound at run time, so a wrong
		/// use compiles and fails only when executed.
		/// </summary>
		public dynamic nr_listy {
			get { return algorEngine.GetVariable("nr_listy"); }
			set { algorEngine.SetVariable("nr_listy", value); }
		}

		public dynamic nr_m {
			get { return algorEngine.GetVariable("nr_m"); }
			set { algorEngine.SetVariable("nr_m", value); }
		}

		public dynamic nr_max {
			get { return algorEngine.GetVariable("nr_max"); }
			set { algorEngine.SetVariable("nr_max", value); }
		}

		public dynamic nr_n {
			get { return algorEngine.GetVariable("nr_n"); }
			set { algorEngine.SetVariable("nr_n", value); }
		}

		public dynamic nr_naklejki {
			get { return algorEngine.GetVariable("nr_naklejki"); }
			set { algorEngine.SetVariable("nr_naklejki", value); }
		}

		/// <summary>
		/// The key string, not the property name, picks the engine variable, so editing the string
		/// changes which variable this property reaches.
		/// </summary>
		public dynamic NR_NOT {
			get { return algorEngine.GetVariable("NR_NOT"); }
			set { algorEngine.SetVariable("NR_NOT", value); }
		}

		public dynamic nr_noty {
			get { return algorEngine.GetVariable("nr_noty"); }
			set { algorEngine.SetVariable("nr_noty", value); }
		}

		public dynamic nr_noty_old {
			get { return algorEngine.GetVariable("nr_noty_old"); }
			set { algorEngine.SetVariable("nr_noty_old", value); }
		}

		public dynamic nr_old {
			get { return algorEngine.GetVariable("nr_old"); }
			set { algorEngine.SetVariable("nr_old", value); }
		}

		public dynamic nr_pallete {
			get { return algorEngine.GetVariable("nr_pallete"); }
			set { algorEngine.SetVariable("nr_pallete", value); }
		}

		/// <summary>
		/// nr_pallete and nr_pallette use different keys, so this code keeps them as two separate
		/// engine variables.
		/// </summary>
		public dynamic nr_pallette {
			get { return algorEngine.GetVariable("nr_pallette"); }
			set { algorEngine.SetVariable("nr_pallette", value); }
		}

		public dynamic nr_paragonu {
			get { return algorEngine.GetVariable("nr_paragonu"); }
			set { algorEngine.SetVariable("nr_paragonu", value); }
		}

		public dynamic nr_prac {
			get { return algorEngine.GetVariable("nr_prac"); }
			set { algorEngine.SetVariable("nr_prac", value); }
		}

		public dynamic nr_rach_csv {
			get { return algorEngine.GetVariable("nr_rach_csv"); }
			set { algorEngine.SetVariable("nr_rach_csv", value); }
		}

		public dynamic nr_rach_sys {
			get { return algorEngine.GetVariable("nr_rach_sys"); }
			set { algorEngine.SetVariable("nr_rach_sys", value); }
		}

		public dynamic nr_rank {
			get { return algorEngine.GetVariable("nr_rank"); }
			set { algorEngine.SetVariable("nr_rank", value); }
		}

		public dynamic nr_rap {
			get { return algorEngine.GetVariable("nr_rap"); }
			set { algorEngine.SetVariable("nr_rap", value); }
		}

		/// <summary>
		/// nr_rap1 has its own key, apart from nr_rap above.
		/// </summary>
		public dynamic nr_rap1 {
			get { return algorEngine.GetVariable("nr_rap1"); }
			set { algorEngine.SetVariable("nr_rap1", value); }
		}
	}
}

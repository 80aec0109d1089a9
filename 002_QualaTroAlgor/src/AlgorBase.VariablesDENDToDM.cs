/*
 * Exposes variables held by algorEngine as dynamic properties of AlgorBase, so derived code can
 * read and assign them like ordinary members. Each getter fetches the variable under a fixed
 * string key and each setter stores the assigned value under that same key. Nothing is cached in
 * fields here, so every access goes back to algorEngine and returns whatever it holds at that
 * moment.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
    {
        /// <summary>
        /// Because the type is dynamic, operations on the returned value are bound at run time, so
        /// a type mismatch shows up as a runtime error rather than at compile time.
        /// </summary>
        public dynamic DEND
		{
			get
			{
				return algorEngine.GetVariable("DEND");
			}
			set
			{
				algorEngine.SetVariable("DEND", value);
			}
		}
		public dynamic directory
		{
			get
			{
				return algorEngine.GetVariable("directory");
			}
			set
			{
				algorEngine.SetVariable("directory", value);
			}
		}
		public dynamic dk
		{
			get
			{
				return algorEngine.GetVariable("dk");
			}
			set
			{
				algorEngine.SetVariable("dk", value);
			}
		}
		public dynamic dkum
		{
			get
			{
				return algorEngine.GetVariable("dkum");
			}
			set
			{
				algorEngine.SetVariable("dkum", value);
			}
		}
		public dynamic dl
		{
			get
			{
				return algorEngine.GetVariable("dl");
			}
			set
			{
				algorEngine.SetVariable("dl", value);
			}
		}
		/// <summary>
		/// Uses the key "DL", which differs from the key used by dl only in letter case. Renaming
		/// either property must leave its string key unchanged, or it will no longer reach the same
		/// variable.
		/// </summary>
		public dynamic DL
		{
			get
			{
				return algorEngine.GetVariable("DL");
			}
			set
			{
				algorEngine.SetVariable("DL", value);
			}
		}
		public dynamic dl_20
		{
			get
			{
				return algorEngine.GetVariable("dl_20");
			}
			set
			{
				algorEngine.SetVariable("dl_20", value);
			}
		}
		public dynamic dl_indek1
		{
			get
			{
				return algorEngine.GetVariable("dl_indek1");
			}
			set
			{
				algorEngine.SetVariable("dl_indek1", value);
			}
		}
		public dynamic dl_indek2
		{
			get
			{
				return algorEngine.GetVariable("dl_indek2");
			}
			set
			{
				algorEngine.SetVariable("dl_indek2", value);
			}
		}
		public dynamic dl_konta
		{
			get
			{
				return algorEngine.GetVariable("dl_konta");
			}
			set
			{
				algorEngine.SetVariable("dl_konta", value);
			}
		}
		public dynamic dl_kumul
		{
			get
			{
				return algorEngine.GetVariable("dl_kumul");
			}
			set
			{
				algorEngine.SetVariable("dl_kumul", value);
			}
		}
		public dynamic dl_napis
		{
			get
			{
				return algorEngine.GetVariable("dl_napis");
			}
			set
			{
				algorEngine.SetVariable("dl_napis", value);
			}
		}
		public dynamic dl_opisu
		{
			get
			{
				return algorEngine.GetVariable("dl_opisu");
			}
			set
			{
				algorEngine.SetVariable("dl_opisu", value);
			}
		}
		public dynamic dl_rank
		{
			get
			{
				return algorEngine.GetVariable("dl_rank");
			}
			set
			{
				algorEngine.SetVariable("dl_rank", value);
			}
		}
		public dynamic dla
		{
			get
			{
				return algorEngine.GetVariable("dla");
			}
			set
			{
				algorEngine.SetVariable("dla", value);
			}
		}
		public dynamic dlug
		{
			get
			{
				return algorEngine.GetVariable("dlug");
			}
			set
			{
				algorEngine.SetVariable("dlug", value);
			}
		}
		public dynamic dlugosc
		{
			get
			{
				return algorEngine.GetVariable("dlugosc");
			}
			set
			{
				algorEngine.SetVariable("dlugosc", value);
			}
		}
		/// <summary>
		/// The property name and its string key are written separately, so both must change
		/// together if the variable is renamed.
		/// </summary>
		public dynamic DM
		{
			get
			{
				return algorEngine.GetVariable("DM");
			}
			set
			{
				algorEngine.SetVariable("DM", value);
			}
		}
	}
}

/*
 * Exposes named engine variables as dynamic properties on AlgorBase. Each getter reads, and each
 * setter writes, the entry of the same name through algorEngine.GetVariable and SetVariable. The
 * class holds none of these values itself, so a read returns whatever the engine has at that
 * moment.
 */
using Newtonsoft.Json;

using QualaTro;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string is typed separately from the property name, so renaming the property
        /// leaves the engine key unchanged. Property names and keys match exactly throughout.
        /// </summary>
        public dynamic nz43 { get { return algorEngine.GetVariable("nz43"); }
	       	set{ algorEngine.SetVariable("nz43", value); }
    	}
		/// <summary>
		/// Because the type is dynamic, member access and conversions on the returned value are
		/// checked only at run time.
		/// </summary>
		public dynamic NZR { get { return algorEngine.GetVariable("NZR"); }
	       	set{ algorEngine.SetVariable("NZR", value); }
    	}
		public dynamic o { get { return algorEngine.GetVariable("o"); }
	       	set{ algorEngine.SetVariable("o", value); }
    	}
		public dynamic o_ma { get { return algorEngine.GetVariable("o_ma"); }
	       	set{ algorEngine.SetVariable("o_ma", value); }
    	}
		public dynamic o_wn { get { return algorEngine.GetVariable("o_wn"); }
	       	set{ algorEngine.SetVariable("o_wn", value); }
    	}
		public dynamic o1 { get { return algorEngine.GetVariable("o1"); }
	       	set{ algorEngine.SetVariable("o1", value); }
    	}
		public dynamic ob { get { return algorEngine.GetVariable("ob"); }
	       	set{ algorEngine.SetVariable("ob", value); }
    	}
		/// <summary>
		/// OB and ob differ only in case, and each passes its own spelling as the key.
		/// </summary>
		public dynamic OB { get { return algorEngine.GetVariable("OB"); }
	       	set{ algorEngine.SetVariable("OB", value); }
    	}
		public dynamic obiekt { get { return algorEngine.GetVariable("obiekt"); }
	       	set{ algorEngine.SetVariable("obiekt", value); }
    	}
		public dynamic obiekt_ksiegowy { get { return algorEngine.GetVariable("obiekt_ksiegowy"); }
	       	set{ algorEngine.SetVariable("obiekt_ksiegowy", value); }
    	}
		public dynamic obiekt_nazwa { get { return algorEngine.GetVariable("obiekt_nazwa"); }
	       	set{ algorEngine.SetVariable("obiekt_nazwa", value); }
    	}
		public dynamic obl_ods_zl { get { return algorEngine.GetVariable("obl_ods_zl"); }
	       	set{ algorEngine.SetVariable("obl_ods_zl", value); }
    	}
		public dynamic OBR { get { return algorEngine.GetVariable("OBR"); }
	       	set{ algorEngine.SetVariable("OBR", value); }
    	}
		/// <summary>
		/// OBRIL is its own key and is not derived from OBR.
		/// </summary>
		public dynamic OBRIL { get { return algorEngine.GetVariable("OBRIL"); }
	       	set{ algorEngine.SetVariable("OBRIL", value); }
    	}
		public dynamic obroty_zero { get { return algorEngine.GetVariable("obroty_zero"); }
	       	set{ algorEngine.SetVariable("obroty_zero", value); }
    	}
		public dynamic oczkox { get { return algorEngine.GetVariable("oczkox"); }
	       	set{ algorEngine.SetVariable("oczkox", value); }
    	}
		public dynamic oczkoy { get { return algorEngine.GetVariable("oczkoy"); }
	       	set{ algorEngine.SetVariable("oczkoy", value); }
    	}
		/// <summary>
		/// Assigning od1 forwards the value straight to the engine.
		/// </summary>
		public dynamic od1 { get { return algorEngine.GetVariable("od1"); }
	       	set{ algorEngine.SetVariable("od1", value); }
    	}
	}
}

/*
 * Gives AlgorBase dynamic properties that hold nothing themselves. Each one forwards reads to
 * algorEngine.GetVariable and writes to algorEngine.SetVariable, using a string key spelled the
 * same as the property. The values live wherever algorEngine keeps its variables, so any code that
 * asks algorEngine for the same key sees what was written here. Nothing is cached, so every access
 * calls algorEngine again.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Xml.Serialization;

namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		#region general dynamic
		/// <summary>
		/// The type is dynamic, so member access and conversions on the returned value are bound at
		/// run time, and a type mismatch shows up as a runtime binder error instead of a compile
		/// error.
		/// </summary>
		public dynamic s_godzf2
		{
			get
			{
				// The key is a string literal, so renaming the property without also changing this
				// string and the setter's string would split reads and writes across two different
				// variables.
				return algorEngine.GetVariable("s_godzf2");
			}
			set
			{
				// Uses the same key as the getter, so the getter's next call asks algorEngine for
				// the value assigned here.
				algorEngine.SetVariable("s_godzf2", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_ilosc1
		{
			get
			{
				return algorEngine.GetVariable("s_ilosc1");
			}
			set
			{
				algorEngine.SetVariable("s_ilosc1", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_ilosc2
		{
			get
			{
				return algorEngine.GetVariable("s_ilosc2");
			}
			set
			{
				algorEngine.SetVariable("s_ilosc2", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_insert
		{
			get
			{
				return algorEngine.GetVariable("s_insert");
			}
			set
			{
				algorEngine.SetVariable("s_insert", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_k
		{
			get
			{
				return algorEngine.GetVariable("s_k");
			}
			set
			{
				algorEngine.SetVariable("s_k", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_kalk
		{
			get
			{
				return algorEngine.GetVariable("s_kalk");
			}
			set
			{
				algorEngine.SetVariable("s_kalk", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_km1
		{
			get
			{
				return algorEngine.GetVariable("s_km1");
			}
			set
			{
				algorEngine.SetVariable("s_km1", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_km2
		{
			get
			{
				return algorEngine.GetVariable("s_km2");
			}
			set
			{
				algorEngine.SetVariable("s_km2", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_konta
		{
			get
			{
				return algorEngine.GetVariable("s_konta");
			}
			set
			{
				algorEngine.SetVariable("s_konta", value);
			}
		}
		#endregion
		#region general dynamic
		/// <summary>
		/// This code passes the key exactly as written, with no change to case or format.
		/// </summary>
		public dynamic s_left_join
		{
			get
			{
				return algorEngine.GetVariable("s_left_join");
			}
			set
			{
				algorEngine.SetVariable("s_left_join", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_lokal
		{
			get
			{
				return algorEngine.GetVariable("s_lokal");
			}
			set
			{
				algorEngine.SetVariable("s_lokal", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_lp
		{
			get
			{
				return algorEngine.GetVariable("s_lp");
			}
			set
			{
				algorEngine.SetVariable("s_lp", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_mg
		{
			get
			{
				return algorEngine.GetVariable("s_mg");
			}
			set
			{
				algorEngine.SetVariable("s_mg", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_nd
		{
			get
			{
				return algorEngine.GetVariable("s_nd");
			}
			set
			{
				algorEngine.SetVariable("s_nd", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_net1
		{
			get
			{
				return algorEngine.GetVariable("s_net1");
			}
			set
			{
				algorEngine.SetVariable("s_net1", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_nzuz1
		{
			get
			{
				return algorEngine.GetVariable("s_nzuz1");
			}
			set
			{
				algorEngine.SetVariable("s_nzuz1", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_obiekt
		{
			get
			{
				return algorEngine.GetVariable("s_obiekt");
			}
			set
			{
				algorEngine.SetVariable("s_obiekt", value);
			}
		}
		#endregion
		#region general dynamic
		public dynamic s_ods
		{
			get
			{
				return algorEngine.GetVariable("s_ods");
			}
			set
			{
				// To add another variable, copy this get/set pair and give both calls the new
				// matching key.
				algorEngine.SetVariable("s_ods", value);
			}
		}
		#endregion
	}
}

/*
 * Exposes a fixed set of named engine variables as dynamic properties on AlgorBase. Each getter
 * asks algorEngine for a value under a string key, and each setter hands the new value back under
 * the same key. The values live in the engine, so this class keeps no copy and a change made there
 * shows on the next read.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// The key string is separate from the property name, so renaming the property leaves the
		/// engine variable unchanged, while editing the string points it at another variable.
		/// </summary>
		public dynamic sum_s
		{
			get
			{
				// The result is dynamic, so operators and member calls on it are resolved at run
				// time, and a type mismatch fails only then.
				return algorEngine.GetVariable("sum_s");
			}
			set
			{
                // value is dynamic, so SetVariable is bound at run time from the value's actual type.
                algorEngine.SetVariable("sum_s", value);
			}
		}
		public dynamic sum_srednia
		{
			get
			{
				return algorEngine.GetVariable("sum_srednia");
			}
			set
			{
                algorEngine.SetVariable("sum_srednia", value);
			}
		}
		public dynamic sum_u
		{
			get
			{
				return algorEngine.GetVariable("sum_u");
			}
			set
			{
                algorEngine.SetVariable("sum_u", value);
			}
		}
		/// <summary>
		/// A compound assignment such as sum1 += 2 becomes one GetVariable("sum1"), the addition on
		/// the returned value, and one SetVariable("sum1", result).
		/// </summary>
		public dynamic sum1
		{
			get
			{
				return algorEngine.GetVariable("sum1");
			}
			set
			{
                algorEngine.SetVariable("sum1", value);
			}
		}
		public dynamic sum2
		{
			get
			{
				return algorEngine.GetVariable("sum2");
			}
			set
			{
                algorEngine.SetVariable("sum2", value);
			}
		}
		public dynamic sum3
		{
			get
			{
				return algorEngine.GetVariable("sum3");
			}
			set
			{
                algorEngine.SetVariable("sum3", value);
			}
		}
		public dynamic suma
		{
			get
			{
				return algorEngine.GetVariable("suma");
			}
			set
			{
                algorEngine.SetVariable("suma", value);
			}
		}
		public dynamic suma_k
		{
			get
			{
				return algorEngine.GetVariable("suma_k");
			}
			set
			{
                algorEngine.SetVariable("suma_k", value);
			}
		}
		public dynamic suma_m
		{
			get
			{
				return algorEngine.GetVariable("suma_m");
			}
			set
			{
                algorEngine.SetVariable("suma_m", value);
			}
		}
		public dynamic suma_n
		{
			get
			{
				return algorEngine.GetVariable("suma_n");
			}
			set
			{
                algorEngine.SetVariable("suma_n", value);
			}
		}
		public dynamic suma_storno
		{
			get
			{
				return algorEngine.GetVariable("suma_storno");
			}
			set
			{
                algorEngine.SetVariable("suma_storno", value);
			}
		}
		public dynamic suma_w
		{
			get
			{
				return algorEngine.GetVariable("suma_w");
			}
			set
			{
                algorEngine.SetVariable("suma_w", value);
			}
		}
		public dynamic suma_w_k
		{
			get
			{
				return algorEngine.GetVariable("suma_w_k");
			}
			set
			{
                algorEngine.SetVariable("suma_w_k", value);
			}
		}
		/// <summary>
		/// suma, suma1 and suma11 are distinct keys, and nothing here links them, so writing one
		/// leaves the others as the engine holds them.
		/// </summary>
		public dynamic suma1
		{
			get
			{
				return algorEngine.GetVariable("suma1");
			}
			set
			{
                algorEngine.SetVariable("suma1", value);
			}
		}
		public dynamic suma11
		{
			get
			{
				return algorEngine.GetVariable("suma11");
			}
			set
			{
                algorEngine.SetVariable("suma11", value);
			}
		}
		public dynamic suma2
		{
			get
			{
				return algorEngine.GetVariable("suma2");
			}
			set
			{
                algorEngine.SetVariable("suma2", value);
			}
		}
		public dynamic suma3
		{
			get
			{
				return algorEngine.GetVariable("suma3");
			}
			set
			{
                algorEngine.SetVariable("suma3", value);
			}
		}
		public dynamic suma3_w
		{
			get
			{
				return algorEngine.GetVariable("suma3_w");
			}
			set
			{
                // As with every property here, each assignment is one engine write and each read
                // is one fresh engine lookup.
                algorEngine.SetVariable("suma3_w", value);
			}
		}
	}
}

namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// Each property reads and writes the engine variable whose name is the property name's
		/// string literal; renaming a property without changing that literal breaks the link, and
		/// two properties sharing one literal would share one store.
		/// </summary>
		public dynamic sum_s
		{
			get
			{
				// The getter returns whatever the engine holds, boxed as object; callers must cast
				// or use dynamic to get arithmetic on it.
				return algorEngine.GetVariable("sum_s");
			}
			set
			{
                // The cast to dynamic makes SetVariable's overload be chosen from the value's
                // run-time type rather than object, so an int and a double reach different store
                // operations. A null value has no run-time type, so overload choice then falls
                // back on the parameter types.
                algorEngine.SetVariable("sum_s", (dynamic)value);
			}
		}
		/// <summary>
		/// The same read and write pattern repeats for every property below.
		/// </summary>
		public dynamic sum_srednia
		{
			get
			{
				return algorEngine.GetVariable("sum_srednia");
			}
			set
			{
                algorEngine.SetVariable("sum_srednia", (dynamic)value);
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
                algorEngine.SetVariable("sum_u", (dynamic)value);
			}
		}
		public dynamic sum1
		{
			get
			{
				return algorEngine.GetVariable("sum1");
			}
			set
			{
                algorEngine.SetVariable("sum1", (dynamic)value);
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
                algorEngine.SetVariable("sum2", (dynamic)value);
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
                algorEngine.SetVariable("sum3", (dynamic)value);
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
                algorEngine.SetVariable("suma", (dynamic)value);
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
                algorEngine.SetVariable("suma_k", (dynamic)value);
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
                algorEngine.SetVariable("suma_m", (dynamic)value);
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
                algorEngine.SetVariable("suma_n", (dynamic)value);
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
                algorEngine.SetVariable("suma_storno", (dynamic)value);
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
                algorEngine.SetVariable("suma_w", (dynamic)value);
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
                algorEngine.SetVariable("suma_w_k", (dynamic)value);
			}
		}
		public dynamic suma1
		{
			get
			{
				return algorEngine.GetVariable("suma1");
			}
			set
			{
                algorEngine.SetVariable("suma1", (dynamic)value);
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
                algorEngine.SetVariable("suma11", (dynamic)value);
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
                algorEngine.SetVariable("suma2", (dynamic)value);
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
                algorEngine.SetVariable("suma3", (dynamic)value);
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
                algorEngine.SetVariable("suma3_w", (dynamic)value);
			}
		}
	}
}

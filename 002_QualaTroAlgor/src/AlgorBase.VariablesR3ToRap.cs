/*
 * Exposes a set of named variables as dynamic properties on AlgorBase, each a pass-through with no
 * state of its own: the getter reads the value from algorEngine.GetVariable and the setter writes
 * it with algorEngine.SetVariable, keyed by a string literal equal to the property name. Nothing
 * is cached here, so every read asks algorEngine again and sees any change made through it
 * elsewhere.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		public dynamic r3
		{
			get
			{
				return algorEngine.GetVariable("r3");
			}
			set
			{
				// value is dynamic, so SetVariable is bound at run time from the value's actual type.
				algorEngine.SetVariable("r3", value);
			}
		}

		/// <summary>
		/// R3 passes the key "R3" while r3 passes "r3"; the two properties differ only in letter
		/// case, so a rename must keep each literal matching its own property, or reads and writes
		/// will reach the other variable.
		/// </summary>
		public dynamic R3
		{
			get
			{
				return algorEngine.GetVariable("R3");
			}
			set
			{
				algorEngine.SetVariable("R3", value);
			}
		}

		public dynamic ra_3
		{
			get
			{
				return algorEngine.GetVariable("ra_3");
			}
			set
			{
				algorEngine.SetVariable("ra_3", value);
			}
		}

		public dynamic ra_4
		{
			get
			{
				return algorEngine.GetVariable("ra_4");
			}
			set
			{
				algorEngine.SetVariable("ra_4", value);
			}
		}

		public dynamic ra_5
		{
			get
			{
				return algorEngine.GetVariable("ra_5");
			}
			set
			{
				algorEngine.SetVariable("ra_5", value);
			}
		}

		public dynamic ra_6
		{
			get
			{
				return algorEngine.GetVariable("ra_6");
			}
			set
			{
				algorEngine.SetVariable("ra_6", value);
			}
		}

		public dynamic ra_7
		{
			get
			{
				return algorEngine.GetVariable("ra_7");
			}
			set
			{
				algorEngine.SetVariable("ra_7", value);
			}
		}

		public dynamic ra_f
		{
			get
			{
				return algorEngine.GetVariable("ra_f");
			}
			set
			{
				algorEngine.SetVariable("ra_f", value);
			}
		}

		public dynamic ra_i
		{
			get
			{
				return algorEngine.GetVariable("ra_i");
			}
			set
			{
				algorEngine.SetVariable("ra_i", value);
			}
		}

		public dynamic ra_o
		{
			get
			{
				return algorEngine.GetVariable("ra_o");
			}
			set
			{
				algorEngine.SetVariable("ra_o", value);
			}
		}

		public dynamic ra_w
		{
			get
			{
				return algorEngine.GetVariable("ra_w");
			}
			set
			{
				algorEngine.SetVariable("ra_w", value);
			}
		}

		public dynamic ra_z
		{
			get
			{
				return algorEngine.GetVariable("ra_z");
			}
			set
			{
				algorEngine.SetVariable("ra_z", value);
			}
		}

		public dynamic rabat
		{
			get
			{
				return algorEngine.GetVariable("rabat");
			}
			set
			{
				algorEngine.SetVariable("rabat", value);
			}
		}

		/// <summary>
		/// Like R3, RABAT sends its upper-case spelling as the key, a different string from the one
		/// rabat sends.
		/// </summary>
		public dynamic RABAT
		{
			get
			{
				return algorEngine.GetVariable("RABAT");
			}
			set
			{
				algorEngine.SetVariable("RABAT", value);
			}
		}

		public dynamic rach_bank_sys
		{
			get
			{
				return algorEngine.GetVariable("rach_bank_sys");
			}
			set
			{
				algorEngine.SetVariable("rach_bank_sys", value);
			}
		}

		public dynamic rach_kontr
		{
			get
			{
				return algorEngine.GetVariable("rach_kontr");
			}
			set
			{
				algorEngine.SetVariable("rach_kontr", value);
			}
		}

		public dynamic RachZlec
		{
			get
			{
				return algorEngine.GetVariable("RachZlec");
			}
			set
			{
				algorEngine.SetVariable("RachZlec", value);
			}
		}

		/// <summary>
		/// As with every property here, the getter's type is dynamic, so any member access or
		/// operator used on what it returns is also resolved at run time rather than checked when
		/// compiling.
		/// </summary>
		public dynamic rap
		{
			get
			{
				return algorEngine.GetVariable("rap");
			}
			set
			{
				algorEngine.SetVariable("rap", value);
			}
		}
	}
}

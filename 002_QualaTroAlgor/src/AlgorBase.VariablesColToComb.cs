/*
 * Exposes variables held by algorEngine as properties of AlgorBase, so algorithm code can read and
 * write them like fields. Each property passes its own name as a string to algorEngine.GetVariable
 * or SetVariable and keeps no copy here, so the engine holds the value. Because the members are
 * typed dynamic, type errors in their use surface at run time, not at compile time.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// The string passed to the engine matches the property name; changing one without the
		/// other would make this property read and write a different engine variable than the one
		/// it is named after.
		/// </summary>
		public dynamic col
		{
			get
			{
				// Nothing is cached, so each read returns whatever the engine holds for this name
				// at that moment.
				return algorEngine.GetVariable("col");
			}
			set
			{
				// Writes use the same key as the getter, so a later get goes to the same engine
				// variable.
				algorEngine.SetVariable("col", value);
			}
		}

		public dynamic color
		{
			get
			{
				return algorEngine.GetVariable("color");
			}
			set
			{
				algorEngine.SetVariable("color", value);
			}
		}

		public dynamic color_blue
		{
			get
			{
				return algorEngine.GetVariable("color_blue");
			}
			set
			{
				algorEngine.SetVariable("color_blue", value);
			}
		}

		public dynamic color_dok
		{
			get
			{
				return algorEngine.GetVariable("color_dok");
			}
			set
			{
				algorEngine.SetVariable("color_dok", value);
			}
		}

		public dynamic color_red
		{
			get
			{
				return algorEngine.GetVariable("color_red");
			}
			set
			{
				algorEngine.SetVariable("color_red", value);
			}
		}

		public dynamic color0
		{
			get
			{
				return algorEngine.GetVariable("color0");
			}
			set
			{
				algorEngine.SetVariable("color0", value);
			}
		}

		public dynamic color1
		{
			get
			{
				return algorEngine.GetVariable("color1");
			}
			set
			{
				algorEngine.SetVariable("color1", value);
			}
		}

		public dynamic color2
		{
			get
			{
				return algorEngine.GetVariable("color2");
			}
			set
			{
				algorEngine.SetVariable("color2", value);
			}
		}

		public dynamic color3
		{
			get
			{
				return algorEngine.GetVariable("color3");
			}
			set
			{
				algorEngine.SetVariable("color3", value);
			}
		}

		public dynamic color4
		{
			get
			{
				return algorEngine.GetVariable("color4");
			}
			set
			{
				algorEngine.SetVariable("color4", value);
			}
		}

		public dynamic color5
		{
			get
			{
				return algorEngine.GetVariable("color5");
			}
			set
			{
				algorEngine.SetVariable("color5", value);
			}
		}

		public dynamic colored
		{
			get
			{
				return algorEngine.GetVariable("colored");
			}
			set
			{
				algorEngine.SetVariable("colored", value);
			}
		}

		public dynamic colorgr
		{
			get
			{
				return algorEngine.GetVariable("colorgr");
			}
			set
			{
				algorEngine.SetVariable("colorgr", value);
			}
		}

		public dynamic colorR
		{
			get
			{
				return algorEngine.GetVariable("colorR");
			}
			set
			{
				algorEngine.SetVariable("colorR", value);
			}
		}

		public dynamic colorred
		{
			get
			{
				return algorEngine.GetVariable("colorred");
			}
			set
			{
				algorEngine.SetVariable("colorred", value);
			}
		}

		public dynamic colp
		{
			get
			{
				return algorEngine.GetVariable("colp");
			}
			set
			{
				algorEngine.SetVariable("colp", value);
			}
		}

		public dynamic com
		{
			get
			{
				return algorEngine.GetVariable("com");
			}
			set
			{
				algorEngine.SetVariable("com", value);
			}
		}

		/// <summary>
		/// Follows the same get/set pattern as the members above, keyed by "comb".
		/// </summary>
		public dynamic comb
		{
			get
			{
				return algorEngine.GetVariable("comb");
			}
			set
			{
				algorEngine.SetVariable("comb", value);
			}
		}
	}
}

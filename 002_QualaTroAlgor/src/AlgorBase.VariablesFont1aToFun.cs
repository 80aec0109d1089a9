/*
 * Maps a run of engine variables onto dynamic properties of AlgorBase: each getter reads, and each
 * setter writes, the engine variable whose name string matches the property. No property keeps a
 * backing field, so algorEngine is the only store, and a value set here is what any other reader
 * of that name gets back. algorEngine must be assigned before any of these properties is used.
 */
using System.Dynamic;
using System.Linq;

namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		public dynamic font1a
		{
			get
			{
				// The result is typed dynamic, so member access or conversion on it is resolved at
				// run time and a wrong type fails at the point of use, not at compile time.
				return algorEngine.GetVariable("font1a");
			}
			set
			{
				// value is dynamic, so SetVariable is bound at run time from the value's actual type.
				algorEngine.SetVariable("font1a", value);
			}
		}

		public dynamic font2
		{
			get
			{
				return algorEngine.GetVariable("font2");
			}
			set
			{
				algorEngine.SetVariable("font2", value);
			}
		}

		public dynamic font2a
		{
			get
			{
				return algorEngine.GetVariable("font2a");
			}
			set
			{
				algorEngine.SetVariable("font2a", value);
			}
		}

		public dynamic font3
		{
			get
			{
				return algorEngine.GetVariable("font3");
			}
			set
			{
				algorEngine.SetVariable("font3", value);
			}
		}

		public dynamic font3a
		{
			get
			{
				return algorEngine.GetVariable("font3a");
			}
			set
			{
				algorEngine.SetVariable("font3a", value);
			}
		}

		public dynamic fonta
		{
			get
			{
				return algorEngine.GetVariable("fonta");
			}
			set
			{
				algorEngine.SetVariable("fonta", value);
			}
		}

		public dynamic fonttah
		{
			get
			{
				return algorEngine.GetVariable("fonttah");
			}
			set
			{
				algorEngine.SetVariable("fonttah", value);
			}
		}

		/// <summary>
		/// The literal key is the only link to the engine variable, so renaming the property
		/// without changing the string leaves it bound to the old name.
		/// </summary>
		public dynamic foreColor
		{
			get
			{
				return algorEngine.GetVariable("foreColor");
			}
			set
			{
				algorEngine.SetVariable("foreColor", value);
			}
		}

		public dynamic forma
		{
			get
			{
				return algorEngine.GetVariable("forma");
			}
			set
			{
				algorEngine.SetVariable("forma", value);
			}
		}

		public dynamic format
		{
			get
			{
				return algorEngine.GetVariable("format");
			}
			set
			{
				algorEngine.SetVariable("format", value);
			}
		}

		public dynamic format_i
		{
			get
			{
				return algorEngine.GetVariable("format_i");
			}
			set
			{
				algorEngine.SetVariable("format_i", value);
			}
		}

		public dynamic format_n
		{
			get
			{
				return algorEngine.GetVariable("format_n");
			}
			set
			{
				algorEngine.SetVariable("format_n", value);
			}
		}

		public dynamic format2
		{
			get
			{
				return algorEngine.GetVariable("format2");
			}
			set
			{
				algorEngine.SetVariable("format2", value);
			}
		}

		public dynamic fr
		{
			get
			{
				return algorEngine.GetVariable("fr");
			}
			set
			{
				algorEngine.SetVariable("fr", value);
			}
		}

		public dynamic frm
		{
			get
			{
				return algorEngine.GetVariable("frm");
			}
			set
			{
				algorEngine.SetVariable("frm", value);
			}
		}

		/// <summary>
		/// from is only a contextual keyword in C#, so it is legal as a property name outside query
		/// expressions.
		/// </summary>
		public dynamic from
		{
			get
			{
				return algorEngine.GetVariable("from");
			}
			set
			{
				algorEngine.SetVariable("from", value);
			}
		}

		public dynamic fs
		{
			get
			{
				return algorEngine.GetVariable("fs");
			}
			set
			{
				algorEngine.SetVariable("fs", value);
			}
		}

		/// <summary>
		/// Same read-through and write-through pattern as every property above; fun holds no state
		/// of its own.
		/// </summary>
		public dynamic fun
		{
			get
			{
				return algorEngine.GetVariable("fun");
			}
			set
			{
				algorEngine.SetVariable("fun", value);
			}
		}
	}
}

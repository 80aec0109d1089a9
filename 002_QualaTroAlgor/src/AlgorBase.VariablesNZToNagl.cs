/*
 * Exposes a set of named engine variables as C# properties on AlgorBase. None of these properties
 * stores anything itself. Each getter asks algorEngine for the variable under a string key, and
 * each setter hands the new value to the engine under the same key, so the state lives in the
 * engine. Because the properties are dynamic, type checks on their values happen only at run time.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
		/// <summary>
		/// The key string matches the property name exactly. Renaming the property without changing
		/// the string keeps it bound to the old variable name.
		/// </summary>
		public dynamic n_z
		{
			get
			{
				// Returns whatever the engine yields for this key. Since the result is dynamic,
				// members and operators that callers use on it are bound only when executed, so a
				// wrong type shows up as a runtime error rather than a compile error.
				return this.algorEngine.GetVariable("n_z");
			}
			set
			{
				// The value is passed to the engine unchanged, with no conversion or validation
				// here.
				this.algorEngine.SetVariable("n_z", value);
			}
		}

		public dynamic n0
		{
			get
			{
				return this.algorEngine.GetVariable("n0");
			}
			set
			{
				this.algorEngine.SetVariable("n0", value);
			}
		}

		public dynamic n1
		{
			get
			{
				return this.algorEngine.GetVariable("n1");
			}
			set
			{
				this.algorEngine.SetVariable("n1", value);
			}
		}

		public dynamic n2
		{
			get
			{
				return this.algorEngine.GetVariable("n2");
			}
			set
			{
				this.algorEngine.SetVariable("n2", value);
			}
		}

		public dynamic NA_ZLEC_REJ_id
		{
			get
			{
				return this.algorEngine.GetVariable("NA_ZLEC_REJ_id");
			}
			set
			{
				this.algorEngine.SetVariable("NA_ZLEC_REJ_id", value);
			}
		}

		public dynamic na1
		{
			get
			{
				return this.algorEngine.GetVariable("na1");
			}
			set
			{
				this.algorEngine.SetVariable("na1", value);
			}
		}

		public dynamic na2
		{
			get
			{
				return this.algorEngine.GetVariable("na2");
			}
			set
			{
				this.algorEngine.SetVariable("na2", value);
			}
		}

		public dynamic nadawca
		{
			get
			{
				return this.algorEngine.GetVariable("nadawca");
			}
			set
			{
				this.algorEngine.SetVariable("nadawca", value);
			}
		}

		public dynamic nadliczb
		{
			get
			{
				return this.algorEngine.GetVariable("nadliczb");
			}
			set
			{
				this.algorEngine.SetVariable("nadliczb", value);
			}
		}

		public dynamic nag
		{
			get
			{
				return this.algorEngine.GetVariable("nag");
			}
			set
			{
				this.algorEngine.SetVariable("nag", value);
			}
		}

		public dynamic nag_93
		{
			get
			{
				return this.algorEngine.GetVariable("nag_93");
			}
			set
			{
				this.algorEngine.SetVariable("nag_93", value);
			}
		}

		public dynamic nag_war
		{
			get
			{
				return this.algorEngine.GetVariable("nag_war");
			}
			set
			{
				this.algorEngine.SetVariable("nag_war", value);
			}
		}

		public dynamic nag1
		{
			get
			{
				return this.algorEngine.GetVariable("nag1");
			}
			set
			{
				this.algorEngine.SetVariable("nag1", value);
			}
		}

		public dynamic nag2
		{
			get
			{
				return this.algorEngine.GetVariable("nag2");
			}
			set
			{
				this.algorEngine.SetVariable("nag2", value);
			}
		}

		public dynamic nag3
		{
			get
			{
				return this.algorEngine.GetVariable("nag3");
			}
			set
			{
				this.algorEngine.SetVariable("nag3", value);
			}
		}

		public dynamic nag4
		{
			get
			{
				return this.algorEngine.GetVariable("nag4");
			}
			set
			{
				this.algorEngine.SetVariable("nag4", value);
			}
		}

		/// <summary>
		/// nagl and Nagl differ only by letter case and pass different key strings, and C# treats
		/// them as two separate properties.
		/// </summary>
		public dynamic nagl
		{
			get
			{
				return this.algorEngine.GetVariable("nagl");
			}
			set
			{
				this.algorEngine.SetVariable("nagl", value);
			}
		}

		public dynamic Nagl
		{
			get
			{
				return this.algorEngine.GetVariable("Nagl");
			}
			set
			{
				this.algorEngine.SetVariable("Nagl", value);
			}
		}
	}
}

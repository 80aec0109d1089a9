/*
 * Exposes named variables held by algorEngine as dynamically typed properties of AlgorBase. Each
 * getter passes a string key to algorEngine.GetVariable, and each setter passes the same key and
 * the assigned value to SetVariable, so no value is stored in the class itself. Every key in this
 * file is the exact text of its property's name.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// The key string is written separately from the property name, so renaming the property
		/// leaves the engine variable's name unchanged; both must be edited together to keep them
		/// matched.
		/// </summary>
		public dynamic druk_odb_nab
		{
			// The result is dynamic, so member access and conversions on it are bound at run time,
			// not checked when compiling.
			get
			{
				return algorEngine.GetVariable("druk_odb_nab");
			}
			set
			{
				algorEngine.SetVariable("druk_odb_nab", value);
			}
		}

		public dynamic druk_ods
		{
			get
			{
				return algorEngine.GetVariable("druk_ods");
			}
			set
			{
				algorEngine.SetVariable("druk_ods", value);
			}
		}

		/// <summary>
		/// druk_ods, druk_ods_f and druk_ods_zl use three separate keys, so writing one never
		/// changes the others.
		/// </summary>
		public dynamic druk_ods_f
		{
			get
			{
				return algorEngine.GetVariable("druk_ods_f");
			}
			set
			{
				algorEngine.SetVariable("druk_ods_f", value);
			}
		}

		public dynamic druk_ods_zl
		{
			get
			{
				return algorEngine.GetVariable("druk_ods_zl");
			}
			set
			{
				algorEngine.SetVariable("druk_ods_zl", value);
			}
		}

		public dynamic druk_odsetki
		{
			get
			{
				return algorEngine.GetVariable("druk_odsetki");
			}
			set
			{
				algorEngine.SetVariable("druk_odsetki", value);
			}
		}

		public dynamic druk_opis
		{
			get
			{
				return algorEngine.GetVariable("druk_opis");
			}
			set
			{
				algorEngine.SetVariable("druk_opis", value);
			}
		}

		public dynamic druk_p
		{
			get
			{
				return algorEngine.GetVariable("druk_p");
			}
			set
			{
				algorEngine.SetVariable("druk_p", value);
			}
		}

		public dynamic druk_paliwo
		{
			get
			{
				return algorEngine.GetVariable("druk_paliwo");
			}
			set
			{
				algorEngine.SetVariable("druk_paliwo", value);
			}
		}

		public dynamic druk_podsumowanie
		{
			get
			{
				return algorEngine.GetVariable("druk_podsumowanie");
			}
			set
			{
				algorEngine.SetVariable("druk_podsumowanie", value);
			}
		}

		public dynamic druk_poz
		{
			get
			{
				return algorEngine.GetVariable("druk_poz");
			}
			set
			{
				algorEngine.SetVariable("druk_poz", value);
			}
		}

		public dynamic druk_poza_bil
		{
			get
			{
				return algorEngine.GetVariable("druk_poza_bil");
			}
			set
			{
				algorEngine.SetVariable("druk_poza_bil", value);
			}
		}

		public dynamic druk_poziom
		{
			get
			{
				return algorEngine.GetVariable("druk_poziom");
			}
			set
			{
				algorEngine.SetVariable("druk_poziom", value);
			}
		}

		/// <summary>
		/// druk_rej and druk_rejestr are separate keys despite the shared prefix.
		/// </summary>
		public dynamic druk_rej
		{
			get
			{
				return algorEngine.GetVariable("druk_rej");
			}
			set
			{
				algorEngine.SetVariable("druk_rej", value);
			}
		}

		public dynamic druk_rejestr
		{
			get
			{
				return algorEngine.GetVariable("druk_rejestr");
			}
			set
			{
				algorEngine.SetVariable("druk_rejestr", value);
			}
		}

		public dynamic druk_rok
		{
			get
			{
				return algorEngine.GetVariable("druk_rok");
			}
			set
			{
				algorEngine.SetVariable("druk_rok", value);
			}
		}

		public dynamic druk_s
		{
			get
			{
				return algorEngine.GetVariable("druk_s");
			}
			set
			{
				algorEngine.SetVariable("druk_s", value);
			}
		}

		public dynamic druk_saldo
		{
			get
			{
				return algorEngine.GetVariable("druk_saldo");
			}
			set
			{
				algorEngine.SetVariable("druk_saldo", value);
			}
		}

		/// <summary>
		/// druk_s, druk_saldo and druk_sel likewise each read and write their own key.
		/// </summary>
		public dynamic druk_sel
		{
			get
			{
				return algorEngine.GetVariable("druk_sel");
			}
			set
			{
				algorEngine.SetVariable("druk_sel", value);
			}
		}
	}
}

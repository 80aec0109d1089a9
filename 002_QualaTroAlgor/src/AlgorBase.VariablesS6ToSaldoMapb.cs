/*
 * Exposes named variables held by the algorithm engine as dynamic properties of AlgorBase. Each
 * getter asks algorEngine for the value under a fixed string name, and each setter hands the new
 * value back under that same name. No values are kept in this class, so every read and write goes
 * straight to the engine, which must already be assigned before any property is used.
 */
namespace QualaTro.Algor
{
	/// <summary>
	/// Zawiera właściwości zdefiniowane jako odwołania do zmiennych algo.
	/// </summary>
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// The property name and the string passed to the engine are kept identical; changing only
		/// one of them would make the property read and write a different engine variable.
		/// </summary>
		public dynamic s6
		{
			// Nothing is cached, so a value changed elsewhere through the engine is returned on
			// the next read.
			get { return algorEngine.GetVariable("s6"); }
			set { algorEngine.SetVariable("s6", value); }
		}

		public dynamic s7
		{
			get { return algorEngine.GetVariable("s7"); }
			set { algorEngine.SetVariable("s7", value); }
		}

		public dynamic s77
		{
			get { return algorEngine.GetVariable("s77"); }
			set { algorEngine.SetVariable("s77", value); }
		}

		public dynamic s8
		{
			get { return algorEngine.GetVariable("s8"); }
			set { algorEngine.SetVariable("s8", value); }
		}

		public dynamic s86
		{
			get { return algorEngine.GetVariable("s86"); }
			set { algorEngine.SetVariable("s86", value); }
		}

		public dynamic s9
		{
			get { return algorEngine.GetVariable("s9"); }
			set { algorEngine.SetVariable("s9", value); }
		}

		public dynamic sa86
		{
			get { return algorEngine.GetVariable("sa86"); }
			set { algorEngine.SetVariable("sa86", value); }
		}

		public dynamic sal
		{
			get { return algorEngine.GetVariable("sal"); }
			set { algorEngine.SetVariable("sal", value); }
		}

		/// <summary>
		/// Passes "SAL", a different string from the "sal" used above, so this class keeps the two
		/// as separate properties.
		/// </summary>
		public dynamic SAL
		{
			get { return algorEngine.GetVariable("SAL"); }
			set { algorEngine.SetVariable("SAL", value); }
		}

		public dynamic salda
		{
			get { return algorEngine.GetVariable("salda"); }
			set { algorEngine.SetVariable("salda", value); }
		}

		public dynamic salda_zero
		{
			get { return algorEngine.GetVariable("salda_zero"); }
			set { algorEngine.SetVariable("salda_zero", value); }
		}

		public dynamic saldo_fak
		{
			get { return algorEngine.GetVariable("saldo_fak"); }
			set { algorEngine.SetVariable("saldo_fak", value); }
		}

		public dynamic saldo_fak1
		{
			get { return algorEngine.GetVariable("saldo_fak1"); }
			set { algorEngine.SetVariable("saldo_fak1", value); }
		}

		public dynamic saldo_fak2
		{
			get { return algorEngine.GetVariable("saldo_fak2"); }
			set { algorEngine.SetVariable("saldo_fak2", value); }
		}

		public dynamic saldo_fakO
		{
			get { return algorEngine.GetVariable("saldo_fakO"); }
			set { algorEngine.SetVariable("saldo_fakO", value); }
		}

		public dynamic saldo_faktury
		{
			get { return algorEngine.GetVariable("saldo_faktury"); }
			set { algorEngine.SetVariable("saldo_faktury", value); }
		}

		public dynamic saldo_ma
		{
			get { return algorEngine.GetVariable("saldo_ma"); }
			set { algorEngine.SetVariable("saldo_ma", value); }
		}

		/// <summary>
		/// Further variables follow the same shape, with the property name matching the string
		/// passed to GetVariable and SetVariable.
		/// </summary>
		public dynamic saldo_mapb
		{
			get { return algorEngine.GetVariable("saldo_mapb"); }
			set { algorEngine.SetVariable("saldo_mapb", value); }
		}
    }
}

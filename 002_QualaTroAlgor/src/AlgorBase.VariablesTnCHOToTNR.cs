/*
 * Exposes variables held by algorEngine as dynamic properties of AlgorBase, so algorithm code can
 * read and write them like members. Each getter calls GetVariable and each setter calls
 * SetVariable with a string equal to the property name, so the object keeps no field and every
 * value lives in the engine. Because the type is dynamic, member access and conversions on a
 * returned value are checked only at run time.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
	{
		/// <summary>
		/// Reading before any write returns whatever GetVariable yields for that name; these
		/// properties add no default.
		/// </summary>
		public dynamic TnCHO
		{
			get { return algorEngine.GetVariable("TnCHO"); }
			set { algorEngine.SetVariable("TnCHO", value); }
		}

		public dynamic TnDEL
		{
			get { return algorEngine.GetVariable("TnDEL"); }
			set { algorEngine.SetVariable("TnDEL", value); }
		}

		public dynamic TNew
		{
			get { return algorEngine.GetVariable("TNew"); }
			set { algorEngine.SetVariable("TNew", value); }
		}

		/// <summary>
		/// TNEW and TNew pass strings that differ only in letter case, so when either property is
		/// edited its string must keep matching its own name.
		/// </summary>
		public dynamic TNEW
		{
			get { return algorEngine.GetVariable("TNEW"); }
			set { algorEngine.SetVariable("TNEW", value); }
		}

		public dynamic Tnic
		{
			get { return algorEngine.GetVariable("Tnic"); }
			set { algorEngine.SetVariable("Tnic", value); }
		}


		public dynamic TNipReg
		{
			get { return algorEngine.GetVariable("TNipReg"); }
			set { algorEngine.SetVariable("TNipReg", value); }
		}

		public dynamic TNK
		{
			get { return algorEngine.GetVariable("TNK"); }
			set { algorEngine.SetVariable("TNK", value); }
		}

		public dynamic TNKpr
		{
			get { return algorEngine.GetVariable("TNKpr"); }
			set { algorEngine.SetVariable("TNKpr", value); }
		}

		public dynamic TNksieg
		{
			get { return algorEngine.GetVariable("TNksieg"); }
			set { algorEngine.SetVariable("TNksieg", value); }
		}

		public dynamic TnMAC
		{
			get { return algorEngine.GetVariable("TnMAC"); }
			set { algorEngine.SetVariable("TnMAC", value); }
		}

		public dynamic TNmag
		{
			get { return algorEngine.GetVariable("TNmag"); }
			set { algorEngine.SetVariable("TNmag", value); }
		}

		public dynamic TnOCH
		{
			get { return algorEngine.GetVariable("TnOCH"); }
			set { algorEngine.SetVariable("TnOCH", value); }
		}

		public dynamic TnOKO
		{
			get { return algorEngine.GetVariable("TnOKO"); }
			set { algorEngine.SetVariable("TnOKO", value); }
		}

		public dynamic TNOTICE
		{
			get { return algorEngine.GetVariable("TNOTICE"); }
			set { algorEngine.SetVariable("TNOTICE", value); }
		}

		public dynamic TNow
		{
			get { return algorEngine.GetVariable("TNow"); }
			set { algorEngine.SetVariable("TNow", value); }
		}
		
		public dynamic TnOZD
		{
			get { return algorEngine.GetVariable("TnOZD"); }
			set { algorEngine.SetVariable("TnOZD", value); }
		}
		
		public dynamic TNr
		{
			get { return algorEngine.GetVariable("TNr"); }
			set { algorEngine.SetVariable("TNr", value); }
		}

		/// <summary>
		/// TNR and TNr likewise pass strings that differ only in case.
		/// </summary>
		public dynamic TNR
		{
			get { return algorEngine.GetVariable("TNR"); }
			set { algorEngine.SetVariable("TNR", value); }
		}
		
	}
}

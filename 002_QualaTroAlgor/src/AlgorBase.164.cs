namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
		/// <summary>
		/// Each property forwards to the engine under a name identical to the property name, so
		/// renaming a property without changing its string breaks the link between script code and
		/// engine state.
		/// </summary>
		public object TSuma
		{
			get{ return algorEngine.GetVariable( "TSuma" );}
			// Casting to dynamic makes the SetVariable overload bind at runtime on the value's
			// actual type instead of object; a null value has no runtime type to pick by.
			set{ algorEngine.SetVariable( "TSuma", (dynamic)value );}
		}

		public object TsumDD
		{
			get{ return algorEngine.GetVariable( "TsumDD" );}
			set{ algorEngine.SetVariable( "TsumDD", (dynamic)value );}
		}

		public object TSumFa
		{
			get{ return algorEngine.GetVariable( "TSumFa" );}
			set{ algorEngine.SetVariable( "TSumFa", (dynamic)value );}
		}

		public object TsumGG
		{
			get{ return algorEngine.GetVariable( "TsumGG" );}
			set{ algorEngine.SetVariable( "TsumGG", (dynamic)value );}
		}

		public object TSumP
		{
			get{ return algorEngine.GetVariable( "TSumP" );}
			set{ algorEngine.SetVariable( "TSumP", (dynamic)value );}
		}

		public object TSumPoz
		{
			get{ return algorEngine.GetVariable( "TSumPoz" );}
			set{ algorEngine.SetVariable( "TSumPoz", (dynamic)value );}
		}

		public object TSumy
		{
			get{ return algorEngine.GetVariable( "TSumy" );}
			set{ algorEngine.SetVariable( "TSumy", (dynamic)value );}
		}

		/// <summary>
		/// tt, Tt and TT are three separate engine variables, because the name strings are
		/// case-sensitive.
		/// </summary>
		public object tt
		{
			get{ return algorEngine.GetVariable( "tt" );}
			set{ algorEngine.SetVariable( "tt", (dynamic)value );}
		}

		public object Tt
		{
			get{ return algorEngine.GetVariable( "Tt" );}
			set{ algorEngine.SetVariable( "Tt", (dynamic)value );}
		}

		public object TT
		{
			get{ return algorEngine.GetVariable( "TT" );}
			set{ algorEngine.SetVariable( "TT", (dynamic)value );}
		}

		public object TT0
		{
			get{ return algorEngine.GetVariable( "TT0" );}
			set{ algorEngine.SetVariable( "TT0", (dynamic)value );}
		}

		public object TT1
		{
			get{ return algorEngine.GetVariable( "TT1" );}
			set{ algorEngine.SetVariable( "TT1", (dynamic)value );}
		}

		/// <summary>
		/// tt2 and TT2 likewise stay distinct; merging their names would make two properties share
		/// one value.
		/// </summary>
		public object tt2
		{
			get{ return algorEngine.GetVariable( "tt2" );}
			set{ algorEngine.SetVariable( "tt2", (dynamic)value );}
		}

		public object TT2
		{
			get{ return algorEngine.GetVariable( "TT2" );}
			set{ algorEngine.SetVariable( "TT2", (dynamic)value );}
		}

		public object TTN
		{
			get{ return algorEngine.GetVariable( "TTN" );}
			set{ algorEngine.SetVariable( "TTN", (dynamic)value );}
		}

		public object TTYP
		{
			get{ return algorEngine.GetVariable( "TTYP" );}
			set{ algorEngine.SetVariable( "TTYP", (dynamic)value );}
		}

		public object TU
		{
			get{ return algorEngine.GetVariable( "TU" );}
			set{ algorEngine.SetVariable( "TU", (dynamic)value );}
		}

		public object TUM
		{
			get{ return algorEngine.GetVariable( "TUM" );}
			set{ algorEngine.SetVariable( "TUM", (dynamic)value );}
		}
    }
}

/*
 * Exposes variables held by algorEngine as dynamic properties of AlgorBase, one per name from
 * TSuma to TUM. Each getter and setter just passes a string literal to GetVariable or SetVariable.
 * Nothing is kept in the class itself, so every read goes back to the engine.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
		public dynamic TSuma
		{
			// The result is typed dynamic, so any member access on it is resolved at run time
			// against whatever type the engine returns.
			get{ return algorEngine.GetVariable( "TSuma" );}
			// value is dynamic, so SetVariable is bound at run time from the value's actual type.
			set{ algorEngine.SetVariable( "TSuma", value );}
		}

		public dynamic TsumDD
		{
			get{ return algorEngine.GetVariable( "TsumDD" );}
			set{ algorEngine.SetVariable( "TsumDD", value );}
		}

		public dynamic TSumFa
		{
			get{ return algorEngine.GetVariable( "TSumFa" );}
			set{ algorEngine.SetVariable( "TSumFa", value );}
		}

		public dynamic TsumGG
		{
			get{ return algorEngine.GetVariable( "TsumGG" );}
			set{ algorEngine.SetVariable( "TsumGG", value );}
		}

		public dynamic TSumP
		{
			get{ return algorEngine.GetVariable( "TSumP" );}
			set{ algorEngine.SetVariable( "TSumP", value );}
		}

		public dynamic TSumPoz
		{
			get{ return algorEngine.GetVariable( "TSumPoz" );}
			set{ algorEngine.SetVariable( "TSumPoz", value );}
		}

		public dynamic TSumy
		{
			get{ return algorEngine.GetVariable( "TSumy" );}
			set{ algorEngine.SetVariable( "TSumy", value );}
		}

		/// <summary>
		/// tt, Tt and TT pass names that differ only in letter case. Each literal matches its
		/// property name exactly, so keep the two in step if either is renamed.
		/// </summary>
		public dynamic tt
		{
			get{ return algorEngine.GetVariable( "tt" );}
			set{ algorEngine.SetVariable( "tt", value );}
		}

		public dynamic Tt
		{
			get{ return algorEngine.GetVariable( "Tt" );}
			set{ algorEngine.SetVariable( "Tt", value );}
		}

		public dynamic TT
		{
			get{ return algorEngine.GetVariable( "TT" );}
			set{ algorEngine.SetVariable( "TT", value );}
		}

		public dynamic TT0
		{
			get{ return algorEngine.GetVariable( "TT0" );}
			set{ algorEngine.SetVariable( "TT0", value );}
		}

		public dynamic TT1
		{
			get{ return algorEngine.GetVariable( "TT1" );}
			set{ algorEngine.SetVariable( "TT1", value );}
		}

		/// <summary>
		/// tt2 and TT2 likewise pass names that differ only in case.
		/// </summary>
		public dynamic tt2
		{
			get{ return algorEngine.GetVariable( "tt2" );}
			set{ algorEngine.SetVariable( "tt2", value );}
		}

		public dynamic TT2
		{
			get{ return algorEngine.GetVariable( "TT2" );}
			set{ algorEngine.SetVariable( "TT2", value );}
		}

		public dynamic TTN
		{
			get{ return algorEngine.GetVariable( "TTN" );}
			set{ algorEngine.SetVariable( "TTN", value );}
		}

		public dynamic TTYP
		{
			get{ return algorEngine.GetVariable( "TTYP" );}
			set{ algorEngine.SetVariable( "TTYP", value );}
		}

		public dynamic TU
		{
			get{ return algorEngine.GetVariable( "TU" );}
			set{ algorEngine.SetVariable( "TU", value );}
		}

		/// <summary>
		/// No value is cached between calls, so reading TUM right after setting it returns whatever
		/// the engine holds for that name at that moment.
		/// </summary>
		public dynamic TUM
		{
			get{ return algorEngine.GetVariable( "TUM" );}
			set{ algorEngine.SetVariable( "TUM", value );}
		}
    }
}

using QualaTro.Aersenal.Files.Boys;
using QualaTro.Aersenal.Files.SalonFile;
using QualaTro.Aersenal.Files.UserInfo;
using QualaTro.Aersenal.PlugIn.BasicTypes;
using QualaTro.Aersenal.PlugIn.UserInfoTypes.BasicTypes;
using QualaTro.Aersenal.PlugIn.UserInfoTypes.BasicTypes.UserInfo;
using QualaTro.Algor.M1.Klasy;
using QualaTro.Gui.M1.Kraty;


namespace QualaTro.Algor.M1.LanraVan
{
	public partial class PRS07SZUKAJ
		:AlgorBase
	{


		/// <summary>
		/// Typed as object, so every reader elsewhere in the partial class must cast it; a wrong
		/// cast fails only at run time.
		/// </summary>
		private object oczx;
		
		private object oczy;
		
		/// <summary>
		/// Starts as null until another part of the class assigns it.
		/// </summary>
		private object ord;
		
		private object s_l;
		
		
	}
}

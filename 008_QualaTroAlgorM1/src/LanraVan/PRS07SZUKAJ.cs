

namespace QualaTro.Algor.M1.LanraVan
{
	public partial class PRS07SZUKAJ
		:AlgorBase
	{


		/// <summary>
		/// Typed as dynamic, so readers elsewhere in the partial class use it as the string it
		/// holds; a wrong use fails only at run time.
		/// </summary>
		private dynamic oczx;
		
		private dynamic oczy;
		
		/// <summary>
		/// Starts as null until another part of the class assigns it.
		/// </summary>
		private dynamic ord;
		
		private dynamic s_l;
		
		
	}
}

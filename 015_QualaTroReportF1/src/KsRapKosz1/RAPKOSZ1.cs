/*
 * Adds twelve untyped fields to one part of this partial report class.
 */
using QualaTro.Algor; 


namespace QualaTro.Report.F1.KsRapKosz1 
{
	public partial class RAPKOSZ1 : ReportBase
	{

		/// <summary>
		/// Each is typed object and starts out null.
		/// </summary>
		object kol0, kol1, kol2, kol3, kol4, kol5, kol6, kol7, kol8, kol9, kol10, kol11;

	}
}

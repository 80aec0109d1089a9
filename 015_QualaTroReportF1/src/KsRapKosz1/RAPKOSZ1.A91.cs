/*
 * Sets the report's paging, title and selection flags, then runs a header algorithm and prints two
 * name fields.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz1
{
	public partial class RAPKOSZ1 : ReportBase
	{
		#region metody
		public void A91()
		{
			raport_strona   = true;
			raport_move     = true;
            raport_nazwa    = Def[0] + naz_kal;
            raport_nazwa_rm2= "";
            raport_selekcja = true;

			// Orientation 1 selects NAGLOWEK1; any other value falls back to NAGLOWEK0.
			if(orientacja == 1)
				RunAlgor("NAGLOWEK1",0);
			else
				RunAlgor("NAGLOWEK0",0);
	
			DruT("p21",TNazAA);
			DruT("p22",TNazBB);
		}
		#endregion
	}
}

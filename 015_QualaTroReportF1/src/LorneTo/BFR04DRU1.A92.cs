using Microsoft.VisualBasic;

using QualaTro.Algor;
using System.Drawing.Printing;

namespace QualaTro.Report.F1.LorneTo
{
	public partial class BFR04DRU1 : ReportBase
	{
		/// <summary>
		/// Builds the two registration footer lines from fixed TFirma slots (12, 13, 11, 10) and
		/// draws them in 8-point Verdana.
		/// </summary>
		public void A92()
		{
			//Procedura ustawia dwie linie z danymi rejestrowymi firmy:
			//numer KRS, kapitał zakładowy i numer Regon
			
			Linia1 = "KRS: " + TFirma[12] + " ";
			Linia1 += TFirma[13];
			
			Linia2 = "Kapitał zakładowy: " + ToString(TFirma[11]) + " zł" + " Regon: " + TFirma[10];
			
			Draw("STR", Linia1, "Verdana", 8, 0, 0, 0, 0, 60, 282, 0);
			// Second line sits 5 units lower and 5 units further right than the first.
			Draw("STR", Linia2, "Verdana", 8, 0, 0, 0, 0, 65, 287, 0);
		}
	}
}

/*
 * Builds a report page header from the TFirma, KoPe, Kontr, Mag and Rap arrays. Company lines come
 * first, then a contractor block and a warehouse line when their codes allow. Next come the copy
 * label, the title line and a receipt or payout heading with matching column titles, then an
 * optional note.
 */
namespace QualaTro.Report.F1.KsDokKasowe {
public partial class SR03KP : QualaTro.Algor.ReportBase
	{
		public void A91()
		{
			DruP("m01", TFirma[0], "", TFirma[6] + " " + TFirma[7]);
			DruP("m01", TFirma[1]);
			DruP("m01", TFirma[2]);
			DruP("m01", TFirma[3]);

			Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 167, 14, 0);
			// P and Z share the four-line contractor layout, K has its own five-line one, and any
			// other code prints no contractor lines.
			zp = ((KoPe[0] == "P") || (KoPe[0] == "Z"));
			if ((KoPe[0] == "K"))
			{
			  DruP("m02", "", Kontr[0]);
			  DruP("m02", "", Kontr[1]);
			  DruP("m02", "", Kontr[3] + " " + Kontr[4]);
			  DruP("m02", "", Kontr[5]);
			  DruP("m02", "", "Nr: " + Kontr[6]);
			}
			else
			{
			  if (zp)
			  {
			  DruP("m02", "", Kontr[0] + " " + Kontr[1]);
			  DruP("m02", "", Kontr[2] + " " + Kontr[3]);
			  DruP("m02", "", Kontr[4]);
			  DruP("m02", "", "Nr: " + Kontr[5]);
			  }
			}

			// Only codes whose first character is A, B or D add the Mag[1] line with the code in
			// parentheses.
			pz = ((Substring(Mag[0], 0, 1) == "A") || (Substring(Mag[0], 0, 1) == "B")) || (Substring(Mag[0], 0, 1) == "D");
			if (pz)
			{
			  DruP("m02", "", Mag[1] + "  (" + Mag[0] + ")");
			  DruP("m02", "", "");
			}

			Draw("STR", org_kop, "Arial", 12, 2, 0, 0, 255, 160, ok_y, 0);

			DruP("m03", "", Rap[0] + " K-R nr: " + Rap[1] + "/" + Rap[2]);
			LineMove(1, 3);
			 
			// A Rap[3] starting with "KP" gets the dated receipt heading. Anything else gets the
			// undated payout heading, where the Ma and Wn column titles are swapped.
			if (Substring(Rap[3], 0, 2) == "KP") {
			DruP("m04", "", "Dowód wpłaty "+Rap[3]+" nr: "+Rap[4]+" z dnia "+Format(Rap[5],"dd.MM.yyyy")+" r.");
			DruP("m04", "", "");
			DruP("p01", "Poz", "Nr dowodu", "Opis", "Wn kasa zł", "Ma konto");
			LineMove(-1, "p01");		
			DruP("p02");
			}
			else {
		    DruP("m04", "", "Dowód wypłaty "+Rap[3]+"  nr: "+Rap[4]);
			DruP("m04");
			DruP("p01", "Poz", "", "", "Ma kasa zł", "Wn konto");
			LineMove(-1, "p01");
			DruP("p02");
			};

			if (!IsEmpty(Rap[6]))
			{
				// The note appears only for the exact codes 07, 08, 09 or 11 when Rap[6] differs
				// from Rap[5].
				if (((Mag[0] == "07") || (Mag[0] == "08") || (Mag[0] == "09") || (Mag[0] == "11")) && (Rap[6] != Rap[5]))
				{
				Draw("STR", "Rozliczenie po dacie sprzedaży", "Verdana", 30, 0, 160, 160, 160, 40, ok_y, 30);
				}
			}
		}
	}
}

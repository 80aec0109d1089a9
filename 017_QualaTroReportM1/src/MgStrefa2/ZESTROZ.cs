/*
 * Draws the header of a differences summary report: four company lines, the title, the covered
 * month or month range, an annex label, two more company lines, page numbering and a two-row
 * column heading. The period and annex label come from the start (arok, amc) and end (brok, bmc)
 * year and month fields.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgStrefa2
{
    public partial class ZESTROZ : ReportBase
    {

		public void A91()
		{
            Draw ("STR",TFirma[0],"Arial",10,0,0,0,0,   10,5,0);
			Draw ("STR",TFirma[1],"Arial",10,0,0,0,0,   10,9,0);
		    Draw ("STR",TFirma[2],"Arial",10,0,0,0,0,   10,13,0);
			Draw ("STR",TFirma[3],"Arial",10,0,0,0,0,   10,17,0);

			Draw("STR","Zestawienie różnic",	"Verdana",	11,	1,0,0,0,80,20,0);

				    // A single month is shown only when year and month both match; any other pair,
				    // including different years, prints a range at x 70.
				    if (arok == brok)
					{
					if (amc == bmc)
						{
						Draw("STR",MiesiacRok(amc, arok),
							"Verdana",	11,	1,0,0,0,90,25,0);
						}
					else
						{
		                       Draw("STR",
                                         MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok),
							  "Verdana",	11,	1,0,0,0,70,25,0);
		                 }
					}
				    else
					{
						Draw("STR",MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok),
							"Verdana",	11,	1,0,0,0,70,25,0);
					}

			// The annex label is drawn only when both years match.
			if (arok == brok)
			{
				if (amc == bmc)
				{
							// Year and zero-padded month are joined, so 2009 and 3 give 200903,
							// which is below 201001 and leaves the label number empty.
							rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
							if (ToInt(rok_mc) < 201001)
								{nr_m = "";}
							else
								{nr_m = "14A";}

			Draw("STR","Załącznik nr " + nr_m,"Verdana",	12,	0,0,0,0,180,5,0);
				}
				else
				{
							// Both branches assign 14A, so a range within one year always gets
							// that label.
							rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
							if (ToInt(rok_mc) < 201001)
								{nr_n = "14A";}
							else
								{nr_n = "14A";}

			Draw("STR","Załącznik nr " + nr_n,"Verdana",	12,	0,0,0,0,170,5,0);
				}
			}

			Draw("STR",TFirma[6],"Verdana",	10,	0,0,0,0,150,10,0);
			Draw("STR",TFirma[7],"Verdana",	10,	0,0,0,0,182,15,0);
			Draw("NRS","Strona + | Strona +/ *","Verdana",	10,	0,0,0,0,172,20,0);

			LineMove(1, 30);

			// The selection block prints once, then the cleared flag makes later calls skip it.
			if (selekcja)
			{DruSel( ); selekcja = false;}

			// This row and the next stack to form two-line column captions.
			DruP("p21","Lp","Data","Numer    ","Kwota z paragonu","Kwota z wpłaty","Niedobory","Nadwyżki","Numer     ");
			DruP("p22","  ","    ","protokołu","z parkometru    ","do banku      ","         ","        ","parkometru" 	);
		}
  }
}

/*
 * Draws a header: company lines from TFirma or a stamp placeholder, then TDane[3] with "Numer" and
 * "Data" labels, all three shifted by an offset dy chosen from TDane[0], TDane[3] and idf.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTR01DDRU : ReportBase
    {
        public void A91()
        {
			if (TDane[2] != "PT+") {
				Draw ("STR", TFirma [0], "Arial", 10, 1, 0, 0, 0, 17, 5, 0);
				Draw ("STR", TFirma [1], "Arial", 10, 1, 0, 0, 0, 17, 9, 0);
				Draw ("STR", TFirma [2], "Arial", 10, 0, 0, 0, 0, 17, 13, 0);
				Draw ("STR", TFirma [3] + " "+TFirma[4], "Arial", 10, 0, 0, 0, 0, 17, 17, 0);
			} else {
				Draw ("STR", "(pieczęć)", "Arial", 7, 0, 0, 0, 0, 40, 30, 0);
			}

			// If TDane[0] matches none of the cases below, dy keeps its previous value.
			if (TDane [0] == "OT") {
				if (idf == "WPK" || idf == "DEM") {
					dy = -5;
				} else {
					dy = -10;
				}
			}

            if ((TDane [0] == "PK") || (TDane [0] == "PKS"))
            {
                // For PK and PKS, a TDane[3] of "OTK" or "OTA" gives -15; otherwise idf decides,
                // as for OT.
                if (TDane [3] == "OTK")
                    dy = -15;
                else if (TDane[3] == "OTA")
                    dy = -15;
                else {
                    if ((idf == "WPK") || (idf == "DEM"))
                    {
                        dy = -5;
                    }
                    else
                    {
                        dy = -10;
                    }
                }
            }

            if ((TDane[0] == "BO") || (TDane[0] == "DO") || (TDane[0] == "PT"))
            {
                dy = -10;
            }

            // With dy = -10, the ninth argument of these three calls becomes 167, 99 and 136.
            Draw("STR", TDane[3], "Verdana", 25, 0, 0, 0, 0, 177 + dy, 20, 0);
            Draw("STR", "Numer", "Verdana", 10, 0, 0, 0, 0, 109 + dy, 21, 0);
            Draw("STR", "Data", "Verdana", 10, 0, 0, 0, 0, 146 + dy, 21, 0);
        }
    }
}

/*
 * Draws the page header of the subscription list report: four company lines, the title, the period
 * taken from the shared amc/arok and bmc/brok fields, an attachment label, two more company lines
 * and page numbering. It then moves the drawing position, prints the selection block once if
 * selekcja is set, and finishes with a two-line column heading.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS2K : ReportBase
    {
        public void A91()
        {
            Draw("STR", TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, 10, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 22, 0);
            Draw("STR", "Wykaz abonamentów S2", "Verdana", 11, 1, 0, 0, 0, 130, 25, 0);
            // A single month is drawn only when the start and end years and months match; any
            // other span, including one across years, is drawn as a range.
            if (arok == brok)
                if (amc == bmc)
                    Draw("STR", MiesiacRok(amc, arok), "Verdana", 11, 1, 0, 0, 0, 140, 30, 0);
                else
                    Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 120, 30, 0);
            else
                Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 120, 30, 0);

            // The attachment label is drawn only for periods within one year.
            if (arok == brok)
            {
                if (amc == bmc)
                {
                    // Year plus zero-padded month: arok 2009 and amc 7 give "200907".
                    rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
                    if (ToInt(rok_mc) < 201001)
                    {
                        nr_m = "xx";
                    }
                    else
                    {
                        nr_m = "xx";
                    }
                    Draw("STR", "Załącznik nr " + nr_m, "Verdana", 12, 0, 0, 0, 0, 280, 5, 0);
                }
                else
                {
                    rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
                    if (ToInt(rok_mc) < 201001)
                    {
                        nr_n = "xx";
                    }
                    else
                    {
                        nr_n = "xx";
                    }
                    Draw("STR", "Załącznik nr " + nr_n, "Verdana", 12, 0, 0, 0, 0, 270, 5, 0);
                }
            }


            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 260, 10, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 295, 15, 0);
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 285, 20, 0);

            LineMove(1, 35);
            // Clearing selekcja after DruSel keeps later calls of A91 from printing the selection
            // again unless it is set anew.
            if (selekcja)
            {
                DruSel();
                selekcja = false;
            }
            // The "p21" and "p22" calls stack, so each column heading reads across both lines,
            // e.g. "Nazwa" over "Wnioskodawcy".
            DruP("p21", "Lp.", "Nazwa       ", "Okres   ", "Cena       ", "Ilość", "Wartość  ");
            DruP("p22", "   ", "Wnioskodawcy", "ważności", "jednostkowa", "sztuk", "sprzedaży");
            
        }
    }
}

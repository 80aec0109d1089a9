/*
 * Prints the page header of the MGSTREFAZZ report. A91 draws company lines from TFirma, a
 * three-line title, the reporting period, an attachment number, more company lines and the page
 * number. It then advances the line position. On a call made while selekcja is set, it also prints
 * the selection block through DruSel and clears the flag.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAZZ : ReportBase
    {

        public void A91()
        {
            Draw("STR", TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, 10, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 22, 0);

            Draw("STR", "Zestawienie wartości sprzedanych kart i abonamentów postojowych,", "Verdana", 11, 1, 0, 0, 0, 40, 30, 0);
            Draw("STR", "zapłaconych zawiadomień w strefie płatnego parkowania,", "Verdana", 11, 1, 0, 0, 0, 45, 35, 0);
            Draw("STR", "odsetek na koncie bankowym oraz wpłat do banku z parkomatów", "Verdana", 11, 1, 0, 0, 0, 42, 40, 0);
            // The period is a single month name when start and end share both year and month. Any
            // other case prints the start-to-end range.
            if (arok == brok)
                {
                    if (amc == bmc)
                    {
                        Draw("STR", MiesiacRok(amc, arok), "Verdana", 11, 1, 0, 0, 0, 90, 45, 0);
                    }
                    else
                    {
                        Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 70, 45, 0);
                    }

                }
                else
                {
                    Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 70, 45, 0);

                }
                // An attachment number is drawn only when start and end fall in the same year. A
                // single month and a range within that year each get their own numbers.
                if (arok == brok)
                {
                    if (amc == bmc)
                    {
                        // rok_mc joins the year with the zero-padded start month. For example,
                        // arok 2009 and amc 3 give 200903, which is below 201001 and takes the
                        // first branch.
                        rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
                        if (ToInt(rok_mc) < 201001)
                        {
                            nr_m = "16";
                        }
                        else
                        {
                            nr_m = 11;
                        }
                        Draw("STR", "Załącznik nr " + nr_m, "Verdana", 12, 0, 0, 0, 0, 180, 5, 0);
                    }
                    else
                    {
                        // As above, only the start year and month decide the number, whatever bmc
                        // is.
                        rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
                        if (ToInt(rok_mc) < 201001)
                        {
                            nr_n = "29";
                        }
                        else
                        {
                            nr_n = 21;
                        }
                        Draw("STR", "Załącznik nr " + nr_n, "Verdana", 12, 0, 0, 0, 0, 170, 5, 0);
                    }
                }

                Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 170, 10, 0);
                Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 200, 15, 0);
                Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 185, 20, 0);
                LineMove(1, 55);
                // Clearing selekcja after DruSel means the selection block prints once, until the
                // flag is set again.
                if (selekcja)
                {
                    DruSel();
                    selekcja = false;
                }

        }
    }
}

/*
 * Draws the page header for a monthly parking-subscription summary: company lines, title, covered
 * period, annex number, page counter, optional selection block, and two column-heading rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS1 : ReportBase
    {
        public void A91()
        {
            // The first four company header lines are drawn at x 5, each 4 units below the last (y
            // 10 to 22).
            Draw("STR", TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, 10, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 22, 0);

            Draw("STR", "Zestawienie abonamentów postojowych miesięcznych wystawionych na podstawie pkt. 3.8", "Verdana", 11, 1, 0, 0, 0, 15, 30, 0);
            Draw("STR", "Uchwały Nr XXXII/268/03 Rady Miasta Krakowa z dnia 26 listopada 2003 r.", "Verdana", 11, 1, 0, 0, 0, 25, 35, 0);

            // A single-month period gets one centred caption at x 90; any range starts at x 70 to
            // fit the longer text.
            if (arok == brok)
            {
                if (amc == bmc)
                    Draw("STR", MiesiacRok(amc, arok), "Verdana", 11, 1, 0, 0, 0, 90, 40, 0);
                else
                    Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 70, 40, 0);
            }
            else
                Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 70, 40, 0);

            if (arok == brok)
            {
                if (amc == bmc)
                {
                    // Builds a year-month number, e.g. arok 2009 and amc 3 give "2009"+"03" =
                    // 200903, which is below 201001 and selects the older annex number.
                    rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
                    if (ToInt(rok_mc) < 201001)
                        nr_m = "11";
                    else
                        nr_m = 8;
                    Draw("STR", "Załącznik nr " + nr_m, "Verdana", 12, 0, 0, 0, 0, 180, 5, 0);
                }
                else
                {
                    // Ranges within one year use their own pair of annex numbers. A period
                    // spanning two years gets no annex label.
                    rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
                    if (ToInt(rok_mc) < 201001)
                        nr_n = "24";
                    else
                        nr_n = 18;
                    Draw("STR", "Załącznik nr " + nr_n, "Verdana", 12, 0, 0, 0, 0, 170, 5, 0);
                }
            }

            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 170, 10, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 210, 15, 0);

            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 185, 20, 0);
            LineMove(1, 45);

            if (selekcja)
            {
                // The flag is cleared after printing, so the selection block appears only on the
                // first page header.
                DruSel(); selekcja = false;
            }
            // These two rows form the stacked column headings.
            DruP("p21", "Rodzaj    ", "Ilość", "Cena       ", "Wartość  ", "Wartość     ");
            DruP("p22", "abonamentu", "sztuk", "jednostkowa", "sprzedaży", "sprz. z rab.");
        }
    }
}

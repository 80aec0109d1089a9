/*
 * Draws the page header of a report on how many parking cards were sold: company lines, title, the
 * covered month or month range, an attachment number, page numbering and two rows of column
 * headings. The period comes from the shared fields amc/arok and bmc/brok, and the selection block
 * is printed through the selekcja flag.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAKP : ReportBase
    {
        public void A91()
        {
            Draw("STR", TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, 10, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 22, 0);

            Draw("STR", "Zestawienie liczby sprzedanych kart postojowych", "Verdana", 11, 1, 0, 0, 0, 50, 30, 0);

            // A single month prints alone; any span, including one that crosses years, prints as
            // start - end.
            if (arok == brok)
            {
                if (amc == bmc)
                {
                    Draw("STR", MiesiacRok(amc, arok), "Verdana", 11, 1, 0, 0, 0, 90, 35, 0);
                }
                else
                {
                    Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 70, 35, 0);
                }
            }
            else
            {
                Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 70, 35, 0);
            }

            // The attachment number is drawn only when both ends fall in the same year, and it
            // depends on the start month alone.
            if (arok == brok)
            {
                if (amc == bmc)
                {
                    // Year plus zero-padded month gives a sortable number: 2009 and 3 give 200903,
                    // which is below 201001 and selects 6.
                    rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
                    if (ToInt(rok_mc) < 201001)
                        nr_m = "6";
                    else
                        nr_m = 5;
                    Draw("STR", "Załącznik nr " + nr_m, "Verdana", 12, 0, 0, 0, 0, 180, 5, 0);
                }
                else
                {
                    rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));

                    if (ToInt(rok_mc) < 201001)
                        nr_n = "19";
                    else
                        nr_n = 15;
                    Draw("STR", "Załącznik nr " + nr_n, "Verdana", 12, 0, 0, 0, 0, 170, 5, 0);
                }
            }

            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 170, 10, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 210, 15, 0);

            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 185, 20, 0);
            LineMove(1, 45);
            // Clearing the flag stops the selection block from printing again on later pages.
            if (selekcja) { DruSel(); selekcja = false; }

            // Each column heading is split across these two rows.
            DruP("p21", "Rodzaj kart", "Ilość", "Cena       ", "Wartość  ", "Wartość     ");
            DruP("p22", "postojowych", "sztuk", "jednostkowa", "sprzedaży", "sprz. z rab.");
        }
    }
}

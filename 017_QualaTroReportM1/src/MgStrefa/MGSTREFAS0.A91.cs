/*
 * Draws the page header of a report listing monthly parking subscriptions. It prints company lines
 * from TFirma, a two-line title, the reporting period, an attachment number, a page counter and
 * two rows of column headings. The period and attachment number come from the fields arok, amc,
 * brok and bmc. The selection block is printed only while selekcja is true.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS0 : ReportBase
    {
        public void A91()
        {
            // The second-to-last number grows by 4 on each call, so the four company lines are
            // stacked one below another.
            Draw("STR", TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, 10, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 22, 0);

            Draw("STR", "Zestawienie abonamentów postojowych miesięcznych wystawionych na podstawie pkt. 3.8", "Verdana", 11, 1, 0, 0, 0, 15, 30, 0);
            Draw("STR", "Uchwały Nr XXXII/268/03 Rady Miasta Krakowa z dnia 26 listopada 2003 r. ", "Verdana", 11, 1, 0, 0, 0, 25, 35, 0);
            
            // A single month shows one label. Any other period shows "from - to", drawn further
            // left at 70 instead of 90.
            if (arok == brok )
            {
                if (amc == bmc )
                {
                    Draw("STR", MiesiacRok(amc, arok), "Verdana", 11, 1, 0, 0, 0, 90, 40, 0);
                }
                else
                {
                    Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 70, 40, 0);
                }
            }
            else
            {
                Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 70, 40, 0);
            }

            // The attachment number is drawn only when both ends of the period fall in the same
            // year.
            if (arok == brok)
            {
                if (amc == bmc)
                {
                   // Year and zero-padded month form a sortable number. For example, 2009 and 7
                   // give 200907, which is below 201001 and so selects "13".
                   rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
                   if (ToInt(rok_mc) < 201001)
                       nr_m = "13";
                   else
                       nr_m = 9;

                    Draw("STR", "Załącznik nr "+nr_m, "Verdana", 12, 0, 0, 0, 0, 180, 5, 0);
                }
                else
                {
                   rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
                   if (ToInt(rok_mc) < 201001)
                       nr_n = "26";
                   else
                       nr_n = 19;

                    Draw("STR", "Załącznik nr "+nr_n, "Verdana", 12, 0, 0, 0, 0, 170, 5, 0);
                }
            }

            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 170, 10, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 210, 15, 0);
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 185, 20, 0);

            LineMove(1,45);
            // DruSel runs once, and the flag is then cleared so that later headers leave it out.
            if (selekcja == true)
             {
                 DruSel();
                 selekcja = false;
             }
                
                DruP("p21", "Rodzaj    ", "Ilość", "Cena       ", "Wartość  ", "Wartość     ");
                DruP("p22", "abonamentu", "sztuk", "jednostkowa", "sprzedaży", "sprz. z rab.");
               
        }
    }
}

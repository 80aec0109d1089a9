/*
 * Draws the page header of the S1 subscription list: four company lines, the title, the reporting
 * period, an attachment number, two more company lines and a page-number field. It then moves the
 * line position, prints the selection once and adds a two-row column header.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgStrefa 
{
  public partial class MGSTREFAS1K : ReportBase 
  {
    public void A91()
        {
            Draw("STR", TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, 10, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 22, 0);
            Draw("STR", "Wykaz abonamentów S1","Verdana",11,1,0,0,0,130,25,0);
            // A single month is printed at x 140 and a range at x 120.
            if (arok == brok) {
                if (amc == bmc) {Draw("STR", MiesiacRok(amc, arok), "Verdana", 11, 1, 0, 0, 0, 140, 30, 0); }                     
                else { Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 120, 30, 0); }
  }
            else { Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 120, 30, 0); }

        if (arok == brok)
            {
                if (amc == bmc)
                {
                    // For example, year 2009 and month 3 give "200903", which is below 201001, so
                    // "12" is used.
                    rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
                    if (ToInt(rok_mc) < 201001) { nr_m = "12"; } else { nr_m = "8A"; }
                    Draw("STR", "Załącznik nr " + nr_m, "Verdana", 12, 0, 0, 0, 0, 280, 5, 0);
                }
                else
                { 
                    rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
                    // For a range within one year, only the start month decides the number.
                    if (ToInt(rok_mc) < 201001) { nr_n = "25"; } else { nr_n = "18A"; }
                    Draw("STR", "Załącznik nr " + nr_n, "Verdana", 12, 0, 0, 0, 0, 270, 5, 0);
                }
            }
            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 260, 10, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 295, 15, 0);

            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 285, 20, 0);
            LineMove(1, 35);

            // Clearing the flag prints the selection only on the first header.
            if (selekcja){ DruSel(); selekcja=false;}
            // This row and the next form one two-line header.
            DruP("p21", "Lp.", "Nazwa       ", "Okres   ", "Cena       ", "Ilość", "Wartość  ");
            DruP("p22", "   ", "Wnioskodawcy", "ważności", "jednostkowa", "sztuk", "sprzedaży");

        }
     
  }
}

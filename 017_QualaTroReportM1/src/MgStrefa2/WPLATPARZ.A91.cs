/*
 * Draws the opening block of a report page summarising parking-meter receipts: company lines from
 * TFirma, a bold title, the month or month range covered, an attachment number, page numbering and
 * two rows of column headings. A91 reads the period fields arok, amc, brok and bmc. It clears the
 * selekcja flag after printing the selection, so later calls skip DruSel.
 */
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa2
{
    public partial class WPLATPARZ : ReportBase
    {
        public void A91()
        {
#line 11 "WPLATPARZ"
            Draw("STR", TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, 10, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 22, 0);
            Draw("STR", "Zestawienie zbiorcze wpływów z parkomatów", "Verdana", 11, 1, 0, 0, 0, 65, 30, 0);
            // One month label is printed only when the start and end month are equal in the same
            // year. Any other period prints a start–end range.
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
            // No attachment number is drawn when the period spans two years.
            if (arok == brok)
            {
                if (amc == bmc)
                {
                    rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
                    // rok_mc joins the year and the zero-padded month. For example, arok 2009 and
                    // amc 3 give 200903, which is below 201001, so that month gets 18A; months
                    // from 2010 on get 14.
                    if (ToInt(rok_mc) < 201001)
                    {
                        nr_m = "18A";
                    }
                    else
                    {
                        nr_m = 14;
                    }
                    Draw("STR", "Załącznik nr " + nr_m, "Verdana", 12, 0, 0, 0, 0, 180, 5, 0);
                }
                else
                {
                    rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
                    // For a range, only the start month decides between 19 and 23.
                    if (ToInt(rok_mc) < 201001)
                    {
                        nr_n = "19";
                    }
                    else
                    {
                        nr_n = 23;
                    }
                    Draw("STR", "Załącznik nr " + nr_n, "Verdana", 12, 0, 0, 0, 0, 180, 5, 0);
                }
            }
#line 51 "WPLATPARZ"
            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 150, 10, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 182, 15, 0);
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 172, 20, 0);
#line 53 "WPLATPARZ"
            LineMove(1, 45);
#line 55 "WPLATPARZ"
            // The selection criteria print once, on the first page drawn.
            if (selekcja) { DruSel(); selekcja = false; }

            // The headings span two rows, p21 and p22, with the second continuing the first.
            DruP("p21", "Lp", "Parkomat", "Lokalizacja", "Kwota z paragonu", "Kwota z wpłaty", "Różnica");
            DruP("p22", "  ", "        ", "           ", "z parkometru    ", "do banku      ", "       ");
        }
#line 64 "WPLATPARZ"

    }
}

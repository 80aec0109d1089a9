/*
 * Draws the page header of a report: company lines, a fixed two-line title, the reporting period,
 * an attachment number, page numbering, an optional one-time selection block and a two-row column
 * heading. The period and attachment number are chosen from the start month and year (amc, arok)
 * and the end month and year (bmc, brok). The selection block is printed only while the selekcja
 * flag is set, and the method then clears that flag.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa {
    public partial class MGSTREFAAM : ReportBase {
        public void A91() {
            #region Nagłówek
            Draw("STR", TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, 10, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 22, 0);
            Draw("STR", "Zestawienie abonamentów postojowych mieszkańców strefy A, B i C wystawionych na podstawie",
                "Verdana", 10, 1, 0, 0, 0, 8, 30, 0);
            Draw("STR", "pkt. 3.4 Uchwały Nr XXXII/268/03 Rady Miasta Krakowa z dnia 26 listopada 2003 r.", "Verdana", 10, 1,
                0, 0, 0, 20, 35, 0);
            // One month in one year gives a single month label; any other span, including one
            // across years, is shown as start - end.
            if (arok == brok) {
                if (amc == bmc) {
                    Draw("STR", MiesiacRok(amc, arok), "Verdana", 11, 1, 0, 0, 0, 90, 40, 0);
                } else {
                    Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 70, 40, 0);
                }
            } else {
                Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 70, 40, 0);
            }

            if (arok == brok) {
                if (amc == bmc) {
                    // Year plus zero-padded month makes a sortable number: for example arok 2009
                    // and amc 3 give "200903", which is below 201001, so attachment 9 is drawn.
                    rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));
                    if (ToInt(rok_mc) < 201001) {
                        nr_m = "9";
                        Draw("STR", "Załącznik nr " + nr_m, "Verdana", 12, 0, 0, 0, 0, 180, 5, 0);
                    } else {
                        nr_m = 6;
                        Draw("STR", "Załącznik nr " + nr_m, "Verdana", 12, 0, 0, 0, 0, 180, 5, 0);
                    }
                } else {
                    rok_mc = ToString(arok) + ToString(PadLeft(amc, 2, "0"));

                    if (ToInt(rok_mc) < 201001) {
                        nr_n = "22";
                        Draw("STR", "Załącznik nr " + nr_n, "Verdana", 12, 0, 0, 0, 0, 170, 5, 0);
                    } else {
                        nr_n = 16;
                        Draw("STR", "Załącznik nr " + nr_n, "Verdana", 12, 0, 0, 0, 0, 170, 5, 0);
                    }
                }
            } else {
                // When the years differ, the number is fixed at 22 without the date check.
                Draw("STR", "Załącznik nr 22", "Verdana", 12, 0, 0, 0, 0, 170, 0, 0);
            }

            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 170, 10, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 210, 15, 0);
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 185, 20, 0);
            LineMove(1, 45);
            if (selekcja) {
                // Clearing the flag after printing keeps later calls from repeating the selection
                // block.
                DruSel();
                selekcja = false;
            }

            // The two DruP rows build a two-line column heading, with each column's label split
            // across both rows.
            DruP("p21", "Okres   ", "Cena       ", " B   ", " C   ", " C1   ", " C2  ", " C3  ", " C4  ", " C5  ", "Razem ",
                "Wartość  ");
            DruP("p22", "ważności", "jednostkowa", "ilość", "ilość", " ilość", "ilość", "ilość", "ilość", "ilość", "ilości",
                "sprzedaży");

            #endregion
        }
    }
}

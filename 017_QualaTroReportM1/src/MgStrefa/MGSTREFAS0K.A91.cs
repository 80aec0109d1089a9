/*
 * Draws the page header of a report on S0 subscriptions issued in a month: company lines from
 * TFirma, the title, the period from amc/arok to bmc/brok, an attachment number chosen by period,
 * page numbering, then column headings. The selection criteria are printed through DruSel, and
 * selekcja is cleared so a later call skips them unless the flag is set again.
 */
namespace QualaTro.Report.M1.MgStrefa {
    using QualaTro.Algor;
    
    
    public partial class MGSTREFAS0K : ReportBase {
        
        public void A91() {
            this.Draw(@"STR", TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, 10, 0);
            this.Draw(@"STR", TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
            this.Draw(@"STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
            this.Draw(@"STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 22, 0);
            this.Draw("STR", "Wykaz abonamentów S0 wydanych w miesiącu", "Verdana", (object)(11), (object)(1), (object)(0), (object)(0), (object)(0), (object)(100), (object)(25), (object)(0));
            // A single month gets one label at x 140. Any range, including one spanning years, is
            // drawn as "start - end" at x 120.
            if (arok == brok) {
                if (amc == bmc) {
                    this.Draw("STR", MiesiacRok(amc, arok), "Verdana", 11, 1, 0, 0, 0, 140, 30, 0);
                }
                else {
                    this.Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 120, 30, 0);
                }
            }
            else {
                this.Draw("STR", MiesiacRok(amc, arok) + " - " + MiesiacRok(bmc, brok), "Verdana", 11, 1, 0, 0, 0, 120, 30, 0);
            }
            // The attachment number is drawn only when both ends fall in the same year.
            if (arok == brok) {
                if (amc == bmc) {
                    // Year and zero-padded month form a yyyymm number. For example, arok 2009 and
                    // amc 7 give 200907, which is below 201001, so "14" is used.
                    rok_mc = (ToString(arok) + ToString(PadLeft(amc, 2, "0")));
                    if (ToInt(rok_mc) < 201001) {
                        nr_m = "14";
                    }
                    else {
                        nr_m = "9A";
                    }
                    this.Draw("STR", ("Załącznik nr " + nr_m), "Verdana", 12, 0, 0, 0, 0, 280, 5, 0);
                }
                else {
                    // For a range, only the start month decides the number.
                    rok_mc = (ToString(arok) + ToString(PadLeft(amc, 2, "0")));
                    if (ToInt(rok_mc) < 201001) {
                        nr_n = "27";
                    }
                    else {
                        nr_n = "19A";
                    }
                    this.Draw("STR", ("Załącznik nr " + nr_n), "Verdana", 12, 0, 0, 0, 0, 270, 5, 0);
                }
            }
            this.Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 260, 10, 0);
            this.Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 295, 15, 0);
            this.Draw("NRS", "Strona + | Strona +/ *", "Verdana", (object)(10), (object)(0), (object)(0), (object)(0), (object)(0), (object)(285), (object)(20), (object)(0));
            this.LineMove(1, 35);
            if (selekcja) {
                this.DruSel();
                selekcja = false;
            }
            // These two DruP calls form a two-row column heading, with each p22 string continuing
            // the p21 string above it.
            this.DruP("p21", "Lp.", "Nazwa       ", "Data   ", "Ilość", "Uwagi");
            this.DruP("p22", "", "Wnioskodawcy", "wydania", "sztuk", "     ");
        }
    }
}

/*
 * Builds the header of a printed order document: it sets the report title and flags, runs the
 * NAGLOWEK0 algorithm, and draws an original/copy label and a barcode built from TGr[0]. It then
 * prints seller details from TFirma, buyer details from TZam, an optional customer order number
 * and a two-row column header.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ProdukcjaRap
{
    public partial class PRO00ZAM : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;

            // The title depends on mpn and TZam[0]: for "PRO00" it is a card numbered by TZam[16].
            // Otherwise a non-empty TZam[0] gives an order title dated TZam[2], and an empty one
            // falls back to TPISMA[0] with TZam[16].
            if (mpn != "PRO00")
            {
                if (!IsEmpty(TZam[0]))
                {
                    raport_nazwa = "Zamówienie nr " + TZam[0];
                    raport_nazwa_rm1 = " z dnia " + TZam[2];
                }
                else
                {
                    raport_nazwa = TPISMA[0] + " nr " + TZam[16];
                    raport_nazwa_rm1 = "";
                }
            }
            else
            {
                raport_nazwa = "Karta nr " + TZam[16];
                raport_nazwa_rm1 = "";
            }
            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            RunAlgor("NAGLOWEK0", 0);
            Draw("ORG", "Oryginał|Kopia", "Arial", 11, 1, 0, 0, 255, 180, 20, 0);
            Draw("BAR", "0039", "." + ToString(TGr[0]), 150, 25, 50, 16);
            LineMove(3, "n03");
            DruP("n01", "Sprzedawca", TFirma[0]);
            DruP("n03", "", TFirma[1], TFirma[5]);
            // Empty TFirma[2] is skipped, so no blank address line is printed.
            if (!IsEmpty(TFirma[2]))
                DruP("n03", "", TFirma[2]);
            DruP("n03", "", TFirma[4] + ", " + TFirma[3]);
            {
                LineMove(-1, "n03");
                DruP("n02");

                DruP("n01", "Nabywca", TZam[4]);

                DruP("n03", "", TZam[5], TZam[10]);

                if (!IsEmpty(TZam[6]))
                    DruP("n03", "", TZam[6]);

                DruP("n03", "", TZam[7] + ", " + TZam[9] + " " + TZam[8]);

                LineMove(-1, "n03");
                DruP("n02");

                LineMove(1, "n03");

                // The customer order number row appears only when TZam[0] is set, but the
                // following LineMove still runs.
                if (!IsEmpty(TZam[0]))
                {
                    DruP("m01", "Nr zamówienia klienta", "", TZam[0], "", "", "");
                }
                LineMove(1, "m01");
                // Together, p21 and p22 make a two-line column header, with p22 continuing the p21
                // labels beneath them.
                DruP("p21", "Lp.", "Nazwa", "JM", "Ilość", "Cena  ", "Wartość", "%  ", "Kwota", "Wartość");
                DruP("p22", "   ", "     ", "  ", "     ", "netto", "netto   ", "VAT", "VAT", "brutto");
            }
        }
    }
}

/*
 * Prints the report's heading block: four company lines with today's date, a page-number field, a
 * counterparty block, the copy label, the title line and a column header row. The counterparty
 * layout depends on KoPe[0], and the header wording on whether Rap[3] begins with "KP". TFirma,
 * KoPe, Kontr, Rap, org_kop, ok_y and idfirm must be filled before A91 runs.
 */
#pragma warning disable

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04RAPDR2 : QualaTro.Algor.ReportBase
    {
        public void A91()
        {
            d = Data();
            DruP("m01", TFirma[0], "", TFirma[8] + " " + d);
            DruP("m01", TFirma[1]);
            DruP("m01", TFirma[2]);
            DruP("m01", TFirma[3]);
            DruP("m01");
            DruP("m01");
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 167, 17, 0);
            // zp is true only for "P" or "Z". "K" gets its own five-line block, and any other code
            // prints no counterparty lines.
            zp = (KoPe[0] == "P" || KoPe[0] == "Z") ? true : false;
            if (KoPe[0] == "K")
            {
                DruP("m02", "", Kontr[0]);
                DruP("m02", "", Kontr[1]);
                DruP("m02", "", Kontr[3] + " " + Kontr[4]);
                DruP("m02", "", Kontr[5]);
                DruP("m02", "", "Nr: " + Kontr[6]);
            }
            else if (zp)
            {
                DruP("m02", "", Kontr[0] + " " + Kontr[1]);
                // For "WPK" the Kontr[2] and Kontr[4] lines are skipped, shrinking this block from
                // four lines to two.
                if (idfirm != "WPK")
                {
                    DruP("m02", "", Kontr[2]);
                    DruP("m02", "", Kontr[4]);
                }
                DruP("m02", "", "Nr: " + Kontr[5]);
            }
            Draw("STR", org_kop, "Arial", 12, 2, 0, 0, 255, 160, ok_y, 0);
            DruP("m03", "", Rap[0] + " K-R nr: " + Rap[1] + "/" + Rap[2] + "     >>" + Rap[5] + "<<");
            LineMove(1, 3);
            // Only the first two characters count, so "KP01" gives the receipt wording (Wn kasa,
            // Ma konto), and anything else gives the payout wording.
            if (Substring(Rap[3], 0, 2) == "KP")
            {
                DruP("m04", "", "Dowód wpłaty " + Rap[3] + " nr: " + Rap[4] + " z dnia " + Format(Rap[6], "dd.MM.yyyy") + " r.");
                DruP("m04", "", "");
                DruP("p01", "Poz", "Nr dowodu", "Opis", "T", "Kurs", "D. kurs.", "Wn kasa $$", "Wn kasa zł", "Ma konto");
                LineMove(-1, "p01");
                DruP("p02");
            }
            else
            {
                DruP("m04", "", "Dowód wypłaty " + Rap[3] + "  nr: " + Rap[4] + " z dnia " + Format(Rap[6], "dd.MM.yyyy") + " r.");
                DruP("m04");
                DruP("p01", "Poz", "Nr dowodu", "Opis", "T", "Kurs", "D. kursu", "Ma kasa $$", "Ma kasa zł", "Wn konto");
                LineMove(-1, "p01");
                DruP("p02");
            }
        }
    }
}

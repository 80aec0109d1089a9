/*
 * Builds the page header of a cash report document: it sets the report flags, runs the NAGLOWEK0
 * algorithm, prints a counterparty block, the report number line, and a receipt or payout heading
 * with column titles. Which counterparty fields appear depends on the first entry of KoPe, and the
 * heading depends on whether Rap[3] starts with KP.
 */
using System.Dynamic;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04RAPDR1A : ReportBase
    {

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0", 0);
            DruP("m01");
            DruP("m01");

            // zp is a field, so the P/Z result stays set after this method returns; any other KoPe
            // value, K included, makes it false.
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
                // For WPK only the joined Kontr[0] and Kontr[1] line and the number are printed.
                if (idfirm != "WPK")
                {
                    DruP("m02", "", Kontr[2]);
                    DruP("m02", "", Kontr[4]);
                }
                DruP("m02", "", "Nr: " + Kontr[5]);
            }

            DruP("m03", "", Rap[0] + " R-K nr: " + Rap[1] + "/" + Rap[2]);
            LineMove(1, 3);

            // KP documents print the receipt heading and return early; every other type falls
            // through to the payout heading, whose cash column is on the credit side.
            if (Substring(Rap[3], 0, 2) == "KP")
            {
                DruP("m04", "", "Dowód wpłaty " + Rap[3] + " nr: " + Rap[4]
                    + " z dnia " + Format(Rap[5], "dd.MM.yyyy") + " r.");
                DruP("m04", "", "");
                DruP("p01", "Poz", "Nr dowodu", "Opis", "Wn kasa zł", "Ma konto");
                LineMove(-1, "p01");
                DruP("p02");
                return;
            }

            DruP("m04", "", "Dowód wypłaty " + Rap[3] + " nr: " + Rap[4]
                + " z dnia " + Format(Rap[5], "dd.MM.yyyy") + " r.");
            DruP("m04");
            DruP("p01", "Poz", "Nr dowodu", "Opis", "Ma kasa zł", "Wn konto");
            LineMove(-1, "p01");
            DruP("p02");
        }

    }
}

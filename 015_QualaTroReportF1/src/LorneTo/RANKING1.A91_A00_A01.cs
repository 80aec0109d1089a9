/*
 * Sets up and prints a ranked list report. A00 sets column visibility, runs step 90 and header 91,
 * clears the t2 totals and sorts t1. A91 sets the title, centres it and writes two header rows.
 * A01 prints one t1 row and adds it into t2.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.LorneTo
{
    public partial class RANKING1 : ReportBase
    {

        public void A91()
        {
            raport_strona = true;
            raport_move = true;

            raport_nazwa = "Lista rankingowa";
            raport_nazwa_rm1 = MiesiacRok(mcKal, rokKal);
            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            RunAlgor("NAGLOWEK0");

            raport_dp2 = ToInt(LengthText(tytul, "Verdana", 11, 1));
            // Centres the title on 105: a title width of 40 gives x = 105 - 20 = 85.
            x = 105 - raport_dp2 / 2.0;
            Draw("STR", tytul, "Verdana", 11, 1, 0, 0, 0, x, 29, 0);

            DruP("p21", "NIP", "Nr kontr", "Kontrahent", "Kwota ",
                         "Saldo faktur  ", "Saldo faktur     ", "Wartość" );
            DruP("p22", "", "", "", "faktur", "niezapłaconych", "przeterminowanych", "odsetek");
        }

        public void A00()
        {
            selekcja = true;
            ColumnHide("p00", "Nip",  true);           
            ColumnHide("p01", "Nr kontr",false);
            ColumnHide("P01", "Nr kontr", false);
            ColumnHide("p02", "Kontrahent", true);
            ColumnHide("p03", "Kwota faktur", true);
            ColumnHide("p04", "Saldo niezapłaconych", true);
            ColumnHide("p05", "Saldo przeterminowanych", true);
            ColumnHide("p06", "Wartość odsetek", true);

            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // t2 must be cleared here because A01 adds each printed row into it.
            t2 = SqlZerujT(t2);

            naz_kon = "";
            // Starting at true means the first A01 call flips kolor to false and uses "p02".
            kolor = true;
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti("t1", TOrder, TKumul);
        }

        public void A01()
        {
            kolor = (!kolor);
            // The styles alternate between "p01" and "p02" on each call.
            p = (kolor ? "p01" : "p02");

            // t1[6] prints in the second column, so the printed order differs from the t1 index
            // order.
            DruY(p, t1[0], t1[6], t1[1], t1[2], t1[3], t1[4], t1[5]);

            t2 = TablSum(t2, t1);
        }

    }
}

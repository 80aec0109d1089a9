/*
 * Prepares the report in a fixed order: it sets the visibility of column p05 from the firm code
 * and fills unset options with defaults. It then runs algorithm steps 90 and 91, and registers the
 * header and footer. Next it sorts through t1 or t2, depending on dl_konta. For sort mode "2" it
 * finally calls DTVDru on column p09.
 */
namespace QualaTro.Report.F1.RozCzasowe
{
    public partial class STRCZASOWE : QualaTro.Algor.ReportBase
    {

        public void A00()
        {

            // The single | evaluates both comparisons, and ColumnHide receives true only for KEF
            // and KEZ.
            if (idfirm == "KEF" | idfirm == "KEZ")
            {
                ColumnHide("p05", "Ilość dni term. płat.", true);
            }
            else
            {
                ColumnHide("p05", "Ilość dni term. płat.", false);
            }
            // The default 16 equals the threshold tested below, so a defaulted dl_konta takes the
            // t2 sort.
            if (IsEmpty(dl_konta)) { dl_konta = 16; }
            if (IsEmpty(drusaldo)) { drusaldo = true; }
            if (IsEmpty(drutermin)) { drutermin = true; }

            RunAlgor(raportShort, 90);
            ts = Tabl(0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
            tr = Tabl(0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);

            konto_old = "";
            selekcja = true;
            // selekcja stays true only while step 91 runs.
            RunAlgor(raportShort, 91);
            selekcja = false;
            Header(raportShort, 91);
            Footer(raportShort, 92);
            b = true;
            il_kontr = 0;
            TOrder = Tabl(15);

            // Below 16, tw1 to tw4 are first reset to fifteen entries each, and t1 sorts with an
            // extra argument of 11.
            if (dl_konta < 16)
            {
                tw1 = Tabl("", "", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
                tw2 = Tabl("", "", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
                tw3 = Tabl("", "", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
                tw4 = Tabl("", "", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
                SqlSorti("t1", TOrder, TKumul, 11);
            }
            else
            {
                SqlSorti("t2", TOrder, TKumul);
            }

            if (sortg == "2")
            {
                // Positions 0 and 2 to 5 hold -1, position 1 holds 1, and positions 6 to 14 hold 2
                // to 10.
                tp = Tabl(-1, 1, -1, -1, -1, -1, 2, 3, 4, 5, 6, 7, 8, 9, 10);
                DTVDru("OGOLEM", "p09", "tp");
            }


        }

    }
}

/*
 * Builds and prints a journal report of documents and their postings. It fills defaults for the
 * version and print flags, and in version 2 runs a server-side check whose message is shown to the
 * user. It then sets up columns, header and footer, and loads the rows: version 1 sorts them,
 * version 2 loads them into a data table using the column list TQ. The wn_/ma_ totals are zeroed
 * before loading and afterwards compared with the td and ts sums to print any mismatch lines and a
 * closing summary.
 */
using QualaTro.Algor;
using System;

namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DZIENDOWOD : ReportBase
    {
        public void A00()
        {
            // An unset version becomes 1, so only an explicit 2 runs dziennik_kontrola for rokKala
            // and mcKala.
            if (IsEmpty(c_wersja))
            {
                c_wersja = 1;
            }
            if ((c_wersja == 2))
            {
                SqlSetCommand(" SELECT modulf1.dziennik_kontrola(:r::int,:m::int2) ");
                SqlAddParameterT<short>("r", rokKala);
                SqlAddParameterT<short>("m", mcKala);
                SqlOpenQuery();
                KOM = (Object[])ReadSelect();
                // The message is shown only when the query returned a row whose first value is not
                // empty.
                if ((KOM != null) && !IsEmpty(KOM[0]))
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }
            }
            wersja = c_wersja;
            // Only unset flags get defaults: druk_dekret and druk_dowod become true, the other
            // three false.
            if (IsEmpty(druk_dekret))
            {
                druk_dekret = true;
            }
            if (IsEmpty(druk_dowod))
            {
                druk_dowod = true;
            }
            if (IsEmpty(druk_rejestr))
            {
                druk_rejestr = false;
            }
            if (IsEmpty(druk_sumy))
            {
                druk_sumy = false;
            }
            if (IsEmpty(druk_poza_bil))
            {
                druk_poza_bil = false;
            }
            // Section p01 is enabled only when both druk_dowod and druk_dekret are true, while p02
            // depends on druk_dowod alone.
            FormatDruk("p01", druk_dowod && druk_dekret);
            FormatDruk("p02", druk_dowod);
            if ((wersja == 1))
            {
                ColumnHide("p");
                ColumnHide("P");
            }
            RunAlgor(raportShort, 80);
            RunAlgor(raportShort, 90);
            beg_rap = "Początek raportu";
            kon_rap = "razem narast.";
            // The totals and counters are reset before the header and row loading, so each run
            // accumulates from zero.
            wn_b = 0m;
            ma_b = 0m;
            wn_k = 0m;
            ma_k = 0m;
            wn_m = 0m;
            ma_m = 0m;
            i_m = 0;
            il_blad = 0;
            // For xODG or xWPK, TQ lists 19 columns (indices 4 to 22). Otherwise it lists 16
            // (indices 4 to 19).
            if (((idfirm == "xODG")) | ((idfirm == "xWPK")))
            {
                TQ = Tabl(4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22);
            }
            else
            {
                TQ = Tabl(4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19);
            }
            // selekcja is true only around the Header call and is reset before Footer.
            selekcja = true;
            Header(raportShort, 91);
            selekcja = false;
            Footer(raportShort, 92);
            if ((wersja == 1))
            {
                TOrder = Tabl(0);
                TKumul = Tabl(0);
                SqlSorti("t1", TOrder, TKumul, 1);
            }
            else
            {
                DTVDruLoad("", "p01|3", TQ, "wn_b+18|ma_b+19", 2, -1);
            }
            if (ToBool(druk_sumy_konto))
            {
                A10();
            }
            // The monthly total line is printed only when i_m is above 1.
            if ((i_m > 1))
            {
                DruP("p04", "", "", "", "", "", "", "", "Obroty miesięczne ( raport razem )", "", "", "", "", "", "M", wn_m, ma_m);
            }
            if (druk_sumy)
            {
                RunAlgor(raportShort, 81);
                LineMove(1, "p03");
                // If wn_b+wn_k is 100 but td[0]+td[2] is 90, both totals are printed side by side,
                // followed by a spacing line.
                if (((wn_b + wn_k != td[0] + td[2])) || ((ma_b + ma_k != td[1] + td[3])))
                {
                    DruP("p03", "", "", "", "", "", "", "", "Suma obrotów raportu ", "", "", "", "", "", "R", wn_b + wn_k, ma_b + ma_k);
                    DruP("p04", "", "", "", "", "", "", "", "Suma obrotów dekretów", "", "", "", "", "", "R", td[0] + td[2], td[1] + td[3]);
                    LineMove(1, "p03");
                }
                // Compares the yearly turnover ts[13]/ts[14] with the decree sums and prints both
                // pairs when they differ.
                if (((ts[13] != td[0] + td[2])) || ((ts[14] != td[1] + td[3])))
                {
                    DruP("p03", "", "", "", "", "", "", "", "Suma obrotów dekretów", "", "", "", "", "", "R", td[0] + td[2], td[1] + td[3]);
                    DruP("p04", "", "", "", "", "", "", "", "Suma obrotów stanów  ", "", "", "", "", "", "R", ts[13], ts[14]);
                    LineMove(1, "p03");
                }
                DruP("p03", "", "", "", "", "", "", "", "Bilans otwarcia      ", "", ts[0], "", "", "", "B", ts[5], ts[6]);
                DruP("p03", "", "", "", "", "", "", "", "Korekta bilansu      ", "", ts[1], "", "", "", "K", ts[7], ts[8]);
                DruP("p03", "", "", "", "", "", "", "", "Obroty z poprz.okresu", "", ts[2], "", "", "", "P", ts[9], ts[10]);
                DruP("p03", "", "", "", "", "", "", "", "Obroty miesięczne(rok)", "", ts[3], "", "", "", "M", ts[11], ts[12]);
                DruP("p03", "", "", "", "", "", "", "", "Obroty roczne        ", "", "", "", "", "", "R", ts[13], ts[14]);
                DruP("p04", "", "", "", "", "", "", "", "Obroty narastające   ", "", "", "", "", "", "N", ts[15], ts[16]);
            }
            // kon_rap changes only after the summary, and the Q* tables are removed as the last
            // step.
            kon_rap = "Koniec raportu";
            DTVRemove("Q*");
        }
    }
}

/*
 * Runs one report pass. It defaults three flags, builds a period heading, and formats the columns.
 * It then runs numbered algorithm steps, resets shared account names and totals, and registers the
 * header and footer. Next it sorts table t1 and runs the remaining steps. Finally it prints a
 * total line, plus an error line when the count is above zero.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka
{
    public partial class ANALITKONTZL : ReportBase
    {
        public void A00()
        {
            if (IsEmpty(pozabil)) { pozabil = false; }
            if (IsEmpty(druk_full)) { druk_full = false; }
            // Inverting after the default means an empty druk_full ends up true.
            druk_full = !druk_full;
            if (IsEmpty(druk_490)) { druk_490 = true; }
            // A single month is assumed only when both year and month bounds match; otherwise a
            // from–to range line is built.
            if (roka == rokb && mca == mcb)
            {
                nazwa_rm1 = "m-c  " + MiesiacRok(mcKala, rokKala);
                nazwa_rm2 = "";
            }
            else
            {
                nazwa_rm1 = "";
                nazwa_rm2 = "Zakres od: " + MiesiacRok(mcKala, rokKala) + "    do: " + MiesiacRok(mcKalb, rokKalb);
            }

            ColumnLeft("e12", "p12");
            ColumnLeft("E12", "p12");
            FormatDruk("p08", mca != mcb);
            p32 = 3;
            RunAlgor(raportShort, 82);
            RunAlgor(raportShort, 83);
            RunAlgor(raportShort, 90);
            konto_str = "";
            nazwa_str = "";
            wn_b = 0m;
            ma_b = 0m;
            wn_k = 0m;
            ma_k = 0m;
            TQ = Tabl(-1, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19);
            beg_rap = "Początek raportu";
            kon_rap = "razem narast.";
            konto_old = "><><";
            lp_b = 0;
            // selekcja is true only while the header is registered.
            selekcja = true;
            Header(raportShort, 91);
            selekcja = false;
            Footer(raportShort, 92);
            TOrder = Tabl(0, 2);
            TKumul = Tabl(3);
            SqlSorti("t1", TOrder, TKumul);
            konto_new = "";
            nazwa_kon = "";
            DTVRemove("R*");
            p32 = 0;
            RunAlgor(raportShort, 82);
            RunAlgor(raportShort, 2);
            LineMove(-1, "p04");
            DruP("p04", "Razem", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            // lp_b was zeroed above, so this counts errors from the later steps only.
            if (lp_b > 0)
            {
                LineMove(4, "p01");
                DruP("p01", "", "", "", "", "", "", "", "Wystapiły błędy " + ToString(lp_b));
            }
            kon_rap = "Koniec raportu";
        }
    }
}

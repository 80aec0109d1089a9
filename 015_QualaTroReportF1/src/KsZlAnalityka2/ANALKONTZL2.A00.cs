/*
 * Prepares and prints a report for a month range within one year. It stops with a message if roka
 * and rokb differ. Otherwise it fills defaults and the period caption and runs steps 82, 83 and 90
 * of raportShort. It then resets the totals, builds the column tables, registers header 91 and
 * footer 92, and passes table t1 to SqlSorti. Last, it runs steps 82 and 2 and prints a "Razem"
 * line followed by a legend.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka2
{
    public partial class ANALKONTZL2 : ReportBase
    {
        public void A00()
        {
            // Returning here leaves the captions, totals and tables untouched whenever the range
            // spans two years.
            if (roka != rokb)
            {
                ShowM("Wydruk jest możliwy do zrobienia tylko w ramach jednego roku obrotowego", "Komunikat", 0, 2);
                return;
            }
            // The defaults apply only when the flags are empty, so values already set are kept.
            if (IsEmpty(pozabil)) pozabil = false;
            if (IsEmpty(druk_490)) druk_490 = true;
            // roka equals rokb at this point, so only mca against mcb decides between a
            // single-month caption and a from–to caption; the other caption is cleared.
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
            // p32 is 3 for the first run of step 82 and is set back to 0 before the second run.
            p32 = 3;
            RunAlgor(raportShort, 82);
            RunAlgor(raportShort, 83);
            RunAlgor(raportShort, 90);
            konto_str = "";
            nazwa_str = "";
            wn_b = 0.00M;
            ma_b = 0.00M;
            wn_k = 0.00M;
            ma_k = 0.00M;
            // Only the first Tabl result is kept in TQ. The second differs by -1 in place of 13,
            // and the third holds only 13.
            TQ = Tabl(-1, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19);
            Tabl(-1, 4, 5, 6, 7, 8, 9, 10, 11, 12, -1, 14, 15, 16, 17, 18, 19);
            Tabl(-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 13, -1, -1, -1, -1, -1, -1);
            beg_rap = "Początek raportu";
            kon_rap = "razem narast.";
            konto_old = "><><";
            lp_b = 0;
            // selekcja is true only while header 91 is registered and false for footer 92.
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
            LineMove(2, "p01"); DruP("m01", "Legenda :", "P  Obroty z poprzedniego okresu");
            DruP("m01", "         ", "M  Obroty z bieżącego okresu");
            DruP("m01", "         ", "N  Obroty narastajace P+M");
            DruP("m01", "         ", "*  Saldo konta");
            // This legend line, with the count, is printed only when lp_b, reset to 0 above, has
            // grown.
            if (lp_b > 0) DruP("m01", "         ", "O  Obroty dekretów przy wystąpieniu niezgodności O#M  Liczba błędów = " + lp_b.ToString());
            kon_rap = "Koniec raportu";
        }
    }
}

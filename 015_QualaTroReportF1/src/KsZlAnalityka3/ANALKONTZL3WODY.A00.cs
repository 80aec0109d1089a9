/*
 * Builds and prints the account report via A00. It refuses to run when ksiegia and ksiegib differ,
 * gives unset flags defaults and builds the period caption. It then zeroes the running totals and
 * registers header and footer algorithms. SqlSorti over table t1 drives the body of the report.
 * Afterwards, il_syn and lp_b, both zeroed before the sort, decide whether a summary and an error
 * legend line are printed.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class ANALKONTZL3WODY : ReportBase
    {
        public void A00()
        {
            // Both book selectors must match; otherwise only the message is shown and nothing else
            // is prepared.
            if (ksiegia != ksiegib)
            {
                ShowM("Wydruk jest możliwy do zrobienia tylko w ramach jednych ksiąg", "Komunikat", 0, 2);
                return;
            }

            // IsEmpty picks defaults only for unset flags: dru and pozabil off, druk_490 on.
            if (IsEmpty(dru)) dru = false;
            if (IsEmpty(pozabil)) pozabil = false;
            if (IsEmpty(druk_490)) druk_490 = true;

            // Matching year and month means a single month, so only that case fills nazwa_rm1 and
            // calls FormatDruk; ranges fill nazwa_rm2 instead.
            if (roka == rokb && mca == mcb)
            {
                nazwa_rm1 = "m-c  " + MiesiacRok(mcKala, rokKala);
                nazwa_rm2 = "";
                FormatDruk("p08", false);
            }
            else
            {
                nazwa_rm1 = "";
                nazwa_rm2 = "Zakres od: " + MiesiacRok(mcKala, rokKala) + "    do: " + MiesiacRok(mcKalb, rokKalb);
            }

            ColumnLeft("e12", "p12");
            ColumnLeft("E12", "p12");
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
            wn_rok = 0m;
            ma_rok = 0m;
            TQ = Tabl(-1, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19);
            beg_rap = "Początek raportu";
            kon_rap = "razem narast.";
            konto_old = "><><";
            lp_b = 0;
            // selekcja is true only while Header registers algorithm 91, and false again before
            // Footer.
            selekcja = true;
            Header(raportShort, 91);
            selekcja = false;
            Footer(raportShort, 92);
            il_syn = 0;
            TOrder = Tabl(0, 2);
            TKumul = Tabl(3);
            // Sorts t1 by columns 0 and 2 and cumulates column 3.
            SqlSorti("t1", TOrder, TKumul);

            konto_new = "";
            nazwa_kon = "";
            DTVRemove("R*");

            // The extra pass runs only when il_syn exceeds 1, with p32 set back to 0 first.
            if (il_syn > 1)
            {
                p32 = 0;
                RunAlgor(raportShort, 82);
                RunAlgor(raportShort, 2);
            }

            LineMove(-1, "p04");
            DruP("p04", "Razem", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            LineMove(2, "p01");
            DruP("m01", "Legenda :", "P  Obroty z poprzedniego okresu");
            DruP("m01", "         ", "M  Obroty z bieżącego okresu");
            DruP("m01", "         ", "N  Obroty narastajace P+M");
            DruP("m01", "         ", "*  Saldo konta");
            DruP("m01", "         ", "R  Suma obrotów M z bieżących okresów");
            if (idfirm == "WPK")
                DruP("m01", "         ", "Os.  Osoba wprowadzająca dekret");
            // The extra legend line appears only when lp_b is positive, with the count appended.
            if (lp_b > 0) DruP("m01", "         ", "O  Obroty dekretów przy wystąpieniu niezgodności O#M  Liczba błędów = " + lp_b.ToString());

            // kon_rap changes from "razem narast." only after the legend is printed.
            kon_rap = "Koniec raportu";
        }

    }
}

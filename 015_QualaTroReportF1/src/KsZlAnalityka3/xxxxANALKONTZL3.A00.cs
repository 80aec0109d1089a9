/*
 * Sets up and prints an accounting report through the inherited report engine. A00 copies the
 * a-side period values into their b-side fields, fills in unset flags and builds the period title.
 * It then runs several numbered report algorithms, zeroes the running totals, and registers a
 * header and footer. Table t1 is sorted and accumulated, and a total row and a legend are printed.
 * The header and footer are registered before the sort, and the legend is printed last.
 */
namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class xxxxANALKONTZL3 : Algor.ReportBase
    {
        public void A00()
        {
            base.rokb = base.roka;
            base.mcb = base.mca;
            base.ksiegib = base.ksiegia;
            base.rokKalb = base.rokKala;
            base.mcKalb = base.mcKala;
            // Flags left empty get defaults: dru and pozabil become false, druk_490 becomes true.
            if (this.IsEmpty(base.dru))
            {
                base.dru = false;
            }
            if (this.IsEmpty(base.pozabil))
            {
                base.pozabil = false;
            }
            if (this.IsEmpty(base.druk_490))
            {
                base.druk_490 = true;
            }
            // When the two periods match, the title is "m-c " plus MiesiacRok of the calendar
            // month and year, and format p08 is selected. Otherwise the title is a "Zakres od ...
            // do ..." range.
            if (base.roka == base.rokb && base.mca == base.mcb)
            {
                base.nazwa_rm1 = "m-c  " + this.MiesiacRok(base.mcKala, base.rokKala);
                base.nazwa_rm2 = "";
                base.FormatDruk("p08", false);
            }
            else
            {
                base.nazwa_rm1 = "";
                base.nazwa_rm2 = "Zakres od: " + this.MiesiacRok(base.mcKala, base.rokKala) + "    do: " + this.MiesiacRok(base.mcKalb, base.rokKalb);
            }
            base.ColumnLeft("e12", "p12");
            base.ColumnLeft("E12", "p12");
            // p32 is 3 for algorithms 82, 83 and 90, and is set to 0 before 82 runs again after
            // the sort.
            base.p32 = 3;
            base.RunAlgor(base.raportShort, 82);
            base.RunAlgor(base.raportShort, 83);
            base.RunAlgor(base.raportShort, 90);
            base.konto_str = "";
            base.nazwa_str = "";
            base.wn_b = 0M;
            base.ma_b = 0M;
            base.wn_k = 0M;
            base.ma_k = 0M;
            base.wn_rok = 0M;
            base.ma_rok = 0M;
            // TQ holds -1 followed by 4 through 19.
            base.TQ = base.Tabl(new object[] { -1, 4, 5, 6, 
            7, 8, 9, 10, 11, 12, 13, 14, 15, 
            16, 17, 18, 19 });
            base.beg_rap = "Początek raportu";
            base.kon_rap = "razem narast.";
            base.konto_old = "><><";
            base.lp_b = 0;
            // selekcja is true only while the header is registered and is cleared before the
            // footer.
            base.selekcja = true;
            base.Header(base.raportShort, 91);
            base.selekcja = false;
            base.Footer(base.raportShort, 92);
            base.il_syn = 0;
            // SqlSorti orders t1 by entries 0 then 2 and accumulates entry 3.
            base.TOrder = base.Tabl(new object[] { 0, 2 });
            base.TKumul = base.Tabl(new object[] { 3 });
            this.SqlSorti("t1", base.TOrder, base.TKumul);
            base.konto_new = "";
            base.nazwa_kon = "";
            base.DTVRemove("R*");
            // il_syn is reset to 0 before the sort, so this extra pass runs only when the count
            // exceeds 1 afterwards.
            if (base.il_syn > 1)
            {
                base.p32 = 0;
                base.RunAlgor(base.raportShort, 82);
                base.RunAlgor(base.raportShort, 2);
            }
            base.LineMove(-1, "p04");
            base.DruP(new string[] { "p04", "Razem", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" });
            base.LineMove(2, "p01");
            base.DruP(new string[] { "m01", "Legenda :", "P  Obroty z poprzedniego okresu" });
            base.DruP(new string[] { "m01", "         ", "M  Obroty z bieżącego okresu" });
            base.DruP(new string[] { "m01", "         ", "N  Obroty narastajace P+M" });
            base.DruP(new string[] { "m01", "         ", "*  Saldo konta" });
            base.DruP(new string[] { "m01", "         ", "R  Suma obrotów M z bieżących okresów" });
            // The O legend line with its error count prints only when lp_b, zeroed before the
            // sort, is positive.
            if (base.lp_b > 0)
            {
                this.DruP("m01", "         ", "O  Obroty dekretów przy wystąpieniu niezgodności O#M  Liczba błędów = " + this.ToString(base.lp_b));
            }
            base.kon_rap = "Koniec raportu";
        }
    }
}

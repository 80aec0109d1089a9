/*
 * Two members of the FASA01CN report class. A91 sets the report title and flags, then prints the
 * two column-heading rows for the chosen layout. A00 zeroes the running totals and builds the
 * ordering and accumulation tables that SqlSorti receives.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgAkcyzaNc
{
    public partial class FASA01CN : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Raport sprzedaży - asortyment CN";
            raport_selekcja = true;
            // Two period labels are built from separate month and year pairs, one from mcKala and
            // rokKala, the other from mcKalb and rokKalb.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            RunAlgor("NAGLOWEK0", 0);
            // A91 clears selekcja after the heading algorithm runs, while A00 sets it back to
            // true.
            selekcja = false;
            // Each layout value from 1 to 4 prints a p21 row and a matching p22 row of nine
            // entries, with p22 finishing the captions under p21. The return stops later branches
            // and Show from running.
            if (n_uklad == 1)
            {
                DruP(new string[] { "p21", "Kod CN", "Indeks", "Nazwa asortymentu", "J.m.",
					"Ilość", "Cena średnia", "Wartość netto", "Wartość netto" });
                DruP(new string[] { "p22", "      ", "      ", "                 ", "    ",
					"     ", "cennik", "cennik", "sprzedaży" });
                return;
            }
            if (n_uklad == 2)
            {
                DruP(new string[] { "p21", "Kod CN", "Indeks", "Nazwa asortymentu", "J.m.",
					"Ilość", "Wartość netto", "Wartość netto", "Wartość" });
                DruP(new string[] { "p22", "      ", "      ", "                 ", "    ",
					"     ", "cennik", "sprzedaży", "rabatu" });
                return;
            }
            if (n_uklad == 3)
            {
                DruP(new string[] { "p21", "Kod CN", "Indeks", "Nazwa asortymentu", "J.m.",
					"Ilość", "Cena średnia", "Wartość netto", "Wartość brutto" });
                DruP(new string[] { "p22", "      ", "      ", "                 ", "    ",
					"     ", "sprzedaży", "sprzedaży", "sprzedaży" });
                return;
            }
            if (n_uklad == 4)
            {
                DruP(new string[] { "p21", "Kod CN", "Indeks", "Nazwa asortymentu", "J.m.",
					"Ilość", "Wartość netto", "Wartość netto", "Marża" });
                DruP(new string[] { "p22", "      ", "      ", "                 ", "    ",
					"     ", "zakupu/prod.", "sprzedaży", "     " });
                return;
            }
            // Reached only when n_uklad is outside 1 to 4, so no heading rows are printed.
            Show(n_uklad);
        }

        public void A00()
        {
            selekcja = true;
            lp = 0;
            // Both the r_ and ra_ sets, suffixes 3 to 7, start from zero so earlier totals are not
            // added in.
            r_3 = 0m;
            r_4 = 0m;
            r_5 = 0m;
            r_6 = 0m;
            r_7 = 0m;
            ra_3 = 0m;
            ra_4 = 0m;
            ra_5 = 0m;
            ra_6 = 0m;
            ra_7 = 0m;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // TOrder and TKumul come from identical Tabl(10, 0) calls and are passed to SqlSorti
            // together with 11.
            TOrder = Tabl(10, 0);
            TKumul = Tabl(10, 0);
            SqlSorti("t", TOrder, TKumul, 11);
        }
    }
}

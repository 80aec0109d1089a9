/*
 * Sets up a work summary report. A00 fills in the default order and syntet values, runs step 90,
 * calls Header with step 91, zeroes both net totals, sorts and prints the p02 row. A91 builds the
 * report title from the order and prints a two-row column header.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITPRACA2 : ReportBase
    {
        private object s_net2;

        public void A91()
        {
            string s = "Zestawienie wykonanych prac ";
            // Order "4", "3" and "2" each get their own title suffix; any other value, including
            // the default "1", falls back to GRUPA.
            if (ToString(order) == "4")
                s = s + "  KONTRAHENT";
            else if (ToString(order) == "3")
                s = s + "  KONTO";
            else if (ToString(order) == "2")
                s = s + "  NR BOCZNY";
            else
                s = s + "  GRUPA";

            raport_strona = true;

            raport_move = true;
            raport_nazwa = s;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0", 0);
            DruP("p21", "Gr", "Nr", "Dz", "  NIP  ", "Nr boczny - marka",
            "Nazwa", "Jm", "Rodz", "Ilość", "Cena", "Wartość", "St.", " Konto ");
            DruP("p22", "  ", "  ", "  ", "       ", "                 ",
            "     ", "  ", "godz", "     ", "    ", "  netto ", "VAT", "       ");
        }

        public void A00()
        {
            // An empty order becomes "1", which A91 treats like any unmatched value.
            order = IsEmpty(order) ? "1" : order;
            // syntet is set to false when it is unset, and Coalesce also turns a null into false.
            if (!IsVarNoEmpty("syntet"))
                syntet = false;
            syntet = Coalesce(syntet, false);
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            ColumnHide("p05", "Nazwa", false);
            // Both net totals start at zero before SqlSorti runs.
            s_net1 = Decimal.Zero;
            s_net2 = Decimal.Zero;

            SqlSorti("t", TOrder, TKumul);
            DruP("p02", "", "", "", "", "", "", "", "", "", "", s_net2, "", "");
        }
    }
}

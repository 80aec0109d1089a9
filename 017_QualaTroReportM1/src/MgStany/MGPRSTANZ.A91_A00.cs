/*
 * Sets up a stock report by item with excise. A00 measures a text width, runs a preliminary step
 * and accepts only a month range within one year. It then runs the selection and header steps,
 * zeroes the totals tables and starts the sorted query. A91 fills the title, month labels and two
 * header rows.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgStany
{
    public partial class MGPRSTANZ : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Stan zapasów - asortyment - akcyza";
            raport_selekcja = true;
            // The start and end month labels both come from MiesiacRok.
            raport_nazwa_rm1 = MiesiacRok(amc_kal, arok_kal);
            raport_nazwa_rm2 = MiesiacRok(bmc_kal, brok_kal);
            RunAlgor("NAGLOWEK1", 0);
            this.DruP("p21", "Indeks", "Nazwa asortymentu", "J.m.", "Cena", "Stan", "początkowy", "Przychód", "", "Rozchód", "", "Stan", "końcowy");
            DruP("p22", "      ", "                 ", "    ", c_akcyza, "Ilość", "Wartość", "Ilość", "Wartość", "Ilość", "Wartość", "Ilość", "Wartość");
        }
        /// <summary>
        /// Printed under the "Cena" heading in the second header row.
        /// </summary>
        private dynamic c_akcyza;
        public void A00()
        {
            // Width of a 13-character sample in Arial 8, kept as an integer.
            f0 = ToInt(LengthText("XXXXXXXXXXXXX", "Arial", 8, 0));
            RunAlgor(raportShort, 89);
            // Multiplying the two flags makes b 1 only when both hold: years 2024/2024 with months
            // 3 and 5 give 1; months 6 and 2 give 0.
            b = ((arok == brok) ? 1 : 0) * ((amc <= bmc) ? 1 : 0);
            if ((b) == 1)
            {
                selekcja = true;
                RunAlgor(raportShort, 90);
                Header(raportShort, 91);
                selekcja = false;
                // Eight zeros per table, one for each quantity/value column from initial stock to
                // final stock.
                t2 = this.Tabl(0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
                ta = this.Tabl(0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
                t2a = this.Tabl(0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
                TOrder = this.Tabl(0);
                TKumul = this.Tabl(0);
                SqlSorti("t", TOrder, TKumul);
            }
            else
                this.ShowM("Źle podany zakres miesięcy dla raportu Stan zapasów.", "Stan zapasów", 0);
        }

    }
}

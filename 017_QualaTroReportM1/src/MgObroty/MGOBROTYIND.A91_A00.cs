/*
 * Prints the header of a stock turnover report by index, and A00 prepares and starts the report
 * run. A00 zeroes the totals, checks the month range, then runs selection, header and a sorted
 * query.
 */
using System.Windows;
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgObroty
{
    public partial class MGOBROTYIND : ReportBase
    {
        public void A91() //Drukuj nagłówek
        {
            raport_strona = true; raport_move = true; raport_nazwa = "Obroty magazynowe wg indeksu"; raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(amc_kal, arok_kal); raport_nazwa_rm2 = MiesiacRok(bmc_kal, brok_kal);

            RunAlgor("NAGLOWEK1", 0);

            DruP("p21", "Mag.", "Indeks", "Nazwa asortymentu", "J.m.", "Cena", "Przychód", "     ", "Rozchód", "  ", "Stan", "  ");
            DruP("p22", "    ", "      ", "                 ", "    ", "    ", "Ilość", "Wartość ", "Ilość", "Wartość", "Ilość", "Wartość");
        }
        public void A00()
        {
            // f0 holds the measured width of a 14-character sample in Arial 8.
            f0 = ToInt(LengthText("XXXXXXXXXXXXXX", "Arial", 8, 0));
            RunAlgor(raportShort, 89);
            druk = 1;
            // Three six-value accumulators start at zero before each run.
            t_ind = Tabl(0m, 0m, 0m, 0m, 0m, 0m);
            t_mag = Tabl(0m, 0m, 0m, 0m, 0m, 0m);
            t_fir = Tabl(0m, 0m, 0m, 0m, 0m, 0m);
            // Multiplying the two flags gives 1 only when both hold: same year with months 3 to 5
            // gives 1, different years gives 0.
            b = (arok == brok ? 1 : 0) * (amc <= bmc ? 1 : 0);
            if (b == 1)
            {
                selekcja = true;
                RunAlgor(raportShort, 90);
                Header(raportShort, 91);
                selekcja = false;
                TOrder = Tabl(12);
                TKumul = Tabl(24, 4, 0);
                SqlSorti("t", TOrder, TKumul);
            }
            else
                ShowM("Źle podany zakres miesięcy dla raportu Stan zapasów.", "Stan zapasów", 0);
        }
    }
}

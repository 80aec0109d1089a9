/*
 * A91 sets the report title and two month-year labels, runs the header algorithm, then prints two
 * rows of column captions. A00 checks the month range and, if it is valid, runs the selection and
 * header steps before starting the sorted query into two new tables. If the range is not valid, it
 * shows a message instead.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgPrognoza
{
    public partial class MGPROGN : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Stan zapasów - prognoza sprzedaży";

            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);

            raport_selekcja = true;
            RunAlgor("NAGLOWEK0", 0);
            selekcja = false;
            DruP("p21", "Indeks", "Nazwa asortymentu", "J.m.", "Sprzedaż", "Stan  ", "Dni");
            DruP("p22", "      ", "                 ", "    ", "dzienna ", "zapasu", "sprzedaży");
        }


        public void A00()
        {
            ax1 = 0; ax2 = 0;
            // f0 holds the width of twelve characters in Arial 8, converted to an integer.
            f0 = ToInt(LengthText("XXXXXXXXXXXX", "Arial", 8));

            RunAlgor(raportShort, 89);
            // b is 1 only if both years are equal and the start month is not later than the end
            // month. For example, amc 3 and bmc 5 give 1*1 = 1, while amc 6 and bmc 5 give 0.
            b = (arok == brok ? 1 : 0) * (amc <= bmc ? 1 : 0);

            if (b == 1)
            {
                selekcja = true;
                RunAlgor(raportShort, 90);
                Header(raportShort, 91);

                // Any value below 1, including zero and negatives, becomes 1.
                if (il_dni < 1) il_dni = 1;

                // An empty flag becomes false, so the later code sees a boolean.
                druk_sprz = (IsEmpty(druk_sprz) ? false : druk_sprz);
                druk_stan = (IsEmpty(druk_stan) ? false : druk_stan);

                stan_zap = 0.0M;

                TOrder = Tabl(0);
                TKumul = Tabl(0);

                SqlSorti("t", TOrder, TKumul);
            }
            else
            {
                ShowM("Źle podany zakres miesięcy dla raportu Stan zapasów.", "Stan zapasów", 0, 0);
            }
        }
    }
}

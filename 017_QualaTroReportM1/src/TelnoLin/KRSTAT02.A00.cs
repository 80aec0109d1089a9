/*
 * Checks the requested range and, only when it is valid, runs the short report's algorithm, writes
 * its header and continues in A01; otherwise it shows an error and produces nothing.
 */
using QualaTro.Algor;
using QualaTro.Report;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class KRSTAT02 : ReportBase
    {
        public void A00()
        {
                if (IsEmpty(d_podpis)) d_podpis = false;
                // b is 1 only if arok equals brok and amc is at most bmc; for example, amc 3 and
                // bmc 5 give 1, and amc 5 and bmc 3 give 0.
                b = ((arok == brok) ? 1 : 0) * ((amc <= bmc) ? 1 : 0);
                if (b==1) // Poprawny zakres miesięcy.
                {
                    RunAlgor(raportShort, 90);
                    Header(raportShort, 91);
                    A01();
                }
                else
                    ShowM("Źle podany zakres miesięcy dla raportu produkcji.", "Raport produkcji", 0, 2);

        }
    }
}

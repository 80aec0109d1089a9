/*
 * A92 makes three DruP calls on "m01": first with no extra argument, then with Linia1, then with
 * Linia2.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiWezwanieEuro
{
    public partial class BFR05DRU0W : ReportBase
    {
        public void A92() // Drukowanie
        {
            DruP("m01");
            DruP("m01", Linia1);
            DruP("m01", Linia2);
        }
    }
}

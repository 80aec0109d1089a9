/*
 * Two report layout steps: A02 moves the line counter lp down by one, and A19 calls Draw linie
 * times, raising p by 5 before each call.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrKary
{
    public partial class AUPOMNIE : ReportBase
    {
        // funkční blok pro přidání volného řádku
        public void A02()
        {
            lp += 1;
        }

        public void A19()
        {
            // When linie is zero or negative, nothing is drawn and p stays unchanged.
            for (int i = 1; i <= linie; i++)
            {
                p += 5; // odsazení
                Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            }
        }
    }
}

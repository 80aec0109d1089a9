/*
 * Prints group rows and then the "Razem" totals through the shared p04 format, each time setting
 * tp to the same Tabl column map, printing a named view with it and then removing that view.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StPlan
{
    public partial class PLANAM : ReportBase
    {
        #region Grupa
        public void A02()
        {
            lp = 0;
            tp = Tabl(-1, -1, 1, -1, -1, -1, 2, 3, 4, 5, 6, -1);
            // The flag passed here is the negation of analit, while A03 always passes true for
            // p04.
            FormatDruk("p04", !analit);

            DTVDru("GRUPA", "p04", "tp");

            DTVRemove("GRUPA");
        }
        public void A03()
        {
            FormatDruk("p04", true);
            LineMove(1, "p05");
            DruP("p04", "Razem", "", "", "", "", "", "", "", 0, 0, "", "");
            LineMove(1, "p04");
            tp = Tabl(-1, -1, 1, -1, -1, -1, 2, 3, 4, 5, 6, -1);
            DTVDru("GRUPAALL", "p04", "tp");
            DTVRemove("GRUPAALL");

            tp = Tabl(-1, -1, 1, -1, -1, -1, 2, 3, 4, 5, 6, -1);
            DTVDru("OGOLEM", "p04", "tp");
            DTVRemove("OGOLEM");
        }
        #endregion Grupa
    }
}

/*
 * Two report steps print grouped data views through the sections p04 and p05. A02 prints GRUPA and
 * GRUPARAZEM with a format set by the analit flag. A03 prints a sorted GRUPAALL and then
 * GRUPAALLRAZEM. Each print first sets the shared tp mapping and then removes the printed view.
 */
namespace QualaTro.Report.S1.StPlan
{
    using Algor;

    /// <summary>
    /// План АПФТ при работе от плана
    /// </summary>
    public partial class PLANAM1 : ReportBase
    {
        public void A02()
        {
            lp = 0;
            FormatDruk("p03", !analit);
            FormatDruk("p04", !analit);
            FormatDruk("p05", !analit);
            // DTVDru gets the field name "tp", so tp is reassigned just before each call.
            tp = Tabl(-1, 1, 2, -1, 3, 4, 5, 6);
            DTVDru("GRUPA", "p04", "tp");
            tp = Tabl(-1, 1, -1, -1, 2, 3, 4, 5);
            DTVDru("GRUPARAZEM", "p05", "tp");
            DTVRemove("GRUPA");
            DTVRemove("GRUPARAZEM");
        }

        public void A03()
        {
            // Unlike A02, these calls pass true whatever analit holds.
            FormatDruk("p04", true);
            FormatDruk("p05", true);
            LineMove(1, "p05");
            LineMove(1, "p04");
            // Compared with A02, the entries 1 and 2 swap places.
            tp = Tabl(-1, 2, 1, -1, 3, 4, 5, 6);
            // The view is sorted before it is printed.
            DTVSort("GRUPAALL");
            DTVDru("GRUPAALL", "p04", "tp");
            DTVRemove("GRUPAALL");
            tp = Tabl(-1, 1, -1, -1, 2, 3, 4, 5);
            DTVDru("GRUPAALLRAZEM", "p05", "tp");
            DTVRemove("GRUPAALLRAZEM");
        }
    }
}

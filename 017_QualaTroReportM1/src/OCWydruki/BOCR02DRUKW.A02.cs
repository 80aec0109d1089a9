/*
 * Prints a SUMA row from t2 entries 3 to 6, then two dotted signature lines on a shared Y.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR02DRUKW : ReportBase
    {
        public void A02()
        {
            DruP("p02", "", "", "SUMA", t2[3], t2[4], t2[5], t2[6]);
            // The Y is read after the SUMA row, plus 20, and both Draw calls use it so they align.
            y = GetPosY() + 20;
            Draw("STR", " Podpis kierowcy .............................................", "Verdana", 9, 0, 0, 0, 0, 10, y, 0);
            Draw("STR", " Operator wagi .............................................", "Verdana", 9, 0, 0, 0, 0, 200, y, 0, 1);
        }
    }
}

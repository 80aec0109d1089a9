/*
 * Prints one p02 summary row through DruP, with the label and t2 values chosen by typ.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAON : ReportBase
    {
        /// <summary>
        /// Any typ other than A, C or E prints nothing; E fills only the first value column.
        /// </summary>
        public void A02()
        {
            if (typ == "A") DruP("p02", "RAZEM", t2[5], "", t2[7], t2[8]);
            if (typ == "C")
            {
                DruP("p02", "OGÓŁEM", t2[5], "", t2[7], t2[8]);
            }
            if (typ == "E")
            {
                DruP("p02", "Umowy C-P", t2[9], "", "", "");
            }

        }
    }
}

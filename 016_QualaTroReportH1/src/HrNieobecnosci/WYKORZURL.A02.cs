/*
 * Prints the closing total rows of the report through DruP with layout "p03": one row from t2, an
 * optional one from t3 and a final "Ogółem" row from t4.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class WYKORZURL : ReportBase
    {
        public void A02()
        {
            // Columns 4-6 and 7-9 are each a count, hours and minutes; minutes over 60 carry into
            // hours via Podloga, so 135 minutes leaves 15. The last three columns add both groups.
            DruP("p03", "", "", "Razem Podstawowy", "", "", "", t2[4], ToInt(t2[5] + Podloga(t2[6] / 60)), t2[6] % 60, t2[7], ToInt(t2[8] + Podloga(t2[9] / 60)), t2[9] % 60, t2[4] + t2[7], ToInt(t2[5] + t2[8] + Podloga((t2[6] + t2[9]) / 60)), (t2[6] + t2[9]) % 60);
            // The "Razem Free" row is printed only when fl_b is set.
            if (fl_b)
                DruP("p03", "", "", "Razem Free", "", "", "", t3[4], ToInt(t3[5] + Podloga(t3[6] / 60)), t3[6] % 60, t3[7], ToInt(t3[8] + Podloga(t3[9] / 60)), t3[9] % 60, t3[4] + t3[7], ToInt(t3[5] + t3[8] + Podloga((t3[6] + t3[9]) / 60)), (t3[6] + t3[9]) % 60);
            DruP("p03", "", "", "Ogółem", "", "", "", t4[4], ToInt(t4[5] + Podloga(t4[6] / 60)), t4[6] % 60, t4[7], ToInt(t4[8] + Podloga(t4[9] / 60)), t4[9] % 60, t4[4] + t4[7], ToInt(t4[5] + t4[8] + Podloga((t4[6] + t4[9]) / 60)), (t4[6] + t4[9]) % 60);
        }
    }
}

/*
 * Prints the report's closing total rows through DruP with the p03 layout, reading the class's t2,
 * t3 and t4 arrays; the t3 row is printed only when fl_b is set.
 */
using QualaTro.Report.H1;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci
    {
    public partial class STANURLOP : ReportBase
        {

        public void A02()
            {


// Index 12 carries into index 11 per 60, with its remainder in the next cell; the later cells add
// index 7 to 10, and 8 with 11 plus 9 with 12 carried the same way.
DruP("p03", "", "", "Razem Podstawowy", "", "", "", t2[4], t2[5], t2[6], t2[7], t2[8], t2[9], t2[10], t2[11] + t2[12] / 60, t2[12] % 60, t2[7] + t2[10], ToInt(t2[8] + t2[11] + Podloga((t2[9] + t2[12]) / 60)), (t2[9] + t2[12]) % 60, "", "");

            if (fl_b)
                {
                DruP("p03", "", "", "Razem Free", "", "", "", t3[4], t3[5], t3[6], t3[7], t3[8], t3[9], t3[10], t3[11] + t3[12] / 60, t3[12] % 60, t3[7] + t3[10], ToInt(t3[8] + t3[11] + Podloga((t3[9] + t3[12]) / 60)), (t3[9] + t3[12]) % 60, "", "");
                }

            DruP("p03", "", "", "Ogółem", "", "", "", t4[4], t4[5], t4[6], t4[7], t4[8], t4[9], t4[10], t4[11] + t4[12] / 60, t4[12] % 60, t4[7] + t4[10], ToInt(t4[8] + t4[11] + Podloga((t4[9] + t4[12]) / 60)), (t4[9] + t4[12]) % 60, "", "");
            }
        }
    }

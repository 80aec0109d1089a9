/*
 * Emits one closing row through DruP, with a label, layout and values chosen by the report type in
 * typ; any value other than B, C or E emits nothing.
 */
using Bmp = System.Drawing.Bitmap;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAAM : ReportBase
    {
        public void A02()
        {
            if (typ == "B")
            {
                DruP("p02", "RAZEM", "", t2[2], t2[3], t2[4], t2[5], t2[6], t2[7], t2[8], t2[9], t2[11]);
            }
            //--
            if (typ == "C")
            {
                DruP("p03", "OGÓŁEM", "", "", "", "", "", "", "", "", t2[9], t2[11]);
            }
            //--
            if (typ == "E")
            {
                // The ninth value is t2[13] through t2[19] combined with +.
                DruP("p02", "Umowy C-P", "", t2[13], t2[14], t2[15], t2[16], t2[17], t2[18], t2[19],
                    t2[13] + t2[14] + t2[15] + t2[16] + t2[17] + t2[18] + t2[19], "");
            }
            //--

        }

    }
}

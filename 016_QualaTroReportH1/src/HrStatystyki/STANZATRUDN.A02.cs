/*
 * Closes one group of the staffing report by adding the group's count to a running total and, when
 * podsumowanie is set, printing a summary row whose layout and key depend on the sort mode. It
 * then rolls the group's sums into the higher-level totals and clears them for the next group.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class STANZATRUDN : ReportBase
    {
        public void A02()
        {
            // Added before il_o is reset at the end, so il_or collects every group's count.
            il_or = il_or + il_o;
            if (sort == "M")
            {
                naz = t2[12];
            }
            else
            {
                naz = "";
            }
            // Checked after the if/else, so naz stays empty for any mode other than M or D.
            if (sort == "D")
            {
                naz = t2[16];
            }
            if (podsumowanie && (sort == "M" || sort == "D"))
            {
                // The group part of the key is 6 characters for "M" (prdz2) and 15 for "D" (dzial).
                srt = Substring(t2[13], 0, sort == "M" ? 6 : 15);
                DruP("p04", "", ToString(srt), naz,
                     "", "", "", t2[7], il_o, "", "", "", "");
            }
            else if (podsumowanie && sort == "DN")
            {
                srt = t2[16];
                DruP("p04", "", ToString(srt), "",
                     "", "", "", t2[7], il_o, "", "", "", "");
            }
            else if (podsumowanie && sort == "S")
            {
                DruP("p06", "", "", "",
                     stan, "", "", t2[7], il_o, "", "", "", "");
            }
            else if (podsumowanie && sort == "W")
            {
                DruP("p06", "", "", "",
                     "", wydz, "", t2[7], il_o, "", "", "", "");
            }
            else if (podsumowanie && sort == "Z")
            {
                srt = t2[15];
                DruP("p04", "", ToString(srt), "",
                     "", "", "", t2[7], il_o, "", "", "", "");
            }

            // Group sums reach t3 before t2 is zeroed, and both come after DruP, which still reads
            // t2[7] and il_o.
            t3 = TablSum(t3, t2);
            t2 = SqlZerujT(t2);
            il_o = 0;
        }
    }
}

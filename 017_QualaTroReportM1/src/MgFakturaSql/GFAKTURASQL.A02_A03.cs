/*
 * Prints two sections from table POZ: rows matching the condition 6 "<" 0 under "Zmniejszenia",
 * then rows matching 6 ">=" 0 under "Zwiększenia", each followed by its own summary line.
 */
namespace QualaTro.Report.M1.MgFakturaSql
{
    public partial class GFAKTURASQL : QualaTro.Algor.ReportBase
    {
        public void A02()
        {
            LineMove(1, 1);
        }
        public void A03()
        {
            // Counting first skips the heading and empty block when no row matches.
            if (DTVCount("POZ", 6, "<", 0) > 0)
            {
                DruP("v03", "Zmniejszenia");
                // p30 gets empty strings before the rows and nulls after them, bracketing the
                // printed block.
                DruP("p30", "","","","","","","","","","","","");
                LineMove(-1, "p30");
                DTVDru("POZ", "p11", "tpk", 6, "<", 0);
                if (j == 0) DTVSum("POZ", "POZ-", c_razem, 6, "<", 0);
                LineMove(1, 1);
                DTVDru("POZ-", p34, "tpz");
                LineMove(-1, "p30");
                DruP("p30", null, null, null, null, null, null, null, null, null, null, null, null);
            }
            // ">=" is the complement of "<", so each row lands in exactly one section.
            if (DTVCount("POZ", 6, ">=", 0) > 0)
            {
                LineMove(2, 1);
                DruP("v03", "Zwiększenia");
                DruP("p30", "","","","","","","","","","","","");
                LineMove(-1, "p30");
                DTVDru("POZ", "p11", "tpk", 6, ">=", 0);
                if (j == 0) DTVSum("POZ", "POZ+", c_razem, 6, ">=", 0);
                LineMove(1, 1);
                DTVDru("POZ+", p34, "tpz");
                LineMove(-1, "p30");
                DruP("p30", null, null, null, null, null, null, null, null, null, null, null, null);
            }
            LineMove(2, 1);
        }
    }
}

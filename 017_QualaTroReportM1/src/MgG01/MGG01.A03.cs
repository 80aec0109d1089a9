/*
 * Prints the MGG01 total block: a labelled row, then two rows built from alternating t2 entries.
 */
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgG01
{
    public partial class MGG01 : ReportBase
    {
        public void A03()
        {
            LineMin(3, "p03");
            DruP("p06", "Razem:", "", "", "", "", "", "", "", "", "", "", "", "");
            #region Wpłaty w pozycjach.
            // Row p07 uses the even t2 indices 4 to 20; its last value also adds index 22, which
            // has no column of its own.
            DruP("p07", "", "", "W:", t2[4], t2[6], t2[8], t2[10], t2[12], t2[14], t2[16], t2[18], t2[20], t2[4] + t2[12] + t2[22] - t2[20]);
            #endregion
            #region Wydatki
            // Same layout as p07 shifted by one index, so odd indices 5 to 23 feed this row.
            DruP("p08", "", "", "I:", t2[5], t2[7], t2[9], t2[11], t2[13], t2[15], t2[17], t2[19], t2[21], t2[5] + t2[13] + t2[23] - t2[21]);
            #endregion
        }
    }
}

/*
 * Copies row values from t into t1, picking the first column by firm, then passes the row to DruY
 * under "p01" or "p03" depending on t1[12]; only "p01" rows also go to DTVAdd.
 */
namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class GVZR01 : QualaTro.Algor.ReportBase
    {
        public void A01()
        {
            // For firm "OPG", t[22] and t[23] are joined with " - ", so "A" and "B" give "A - B".
            if (this.idfirm == "OPG")
            {
                t1[0] = (t[22] + " - " + t[23]);
            }
            else
                t1[0] = (t[0]);
            t1[1] = (t[1]);
            t1[2] = (t[17] + " - " + t[18] + "," + t[25]);
            t1[3] = (t[3]);
            t1[4] = (t[4]);
            t1[5] = (t[19]);
            t1[6] = (t[6]);
            t1[7] = (t[7]);
            // This column is always blank, and t1[13] is never set here.
            t1[8] = ("");
            t1[9] = (t[8]);
            t1[10] = (t[9]);
            t1[11] = (t[20]);
            t1[12] = (t[21]);
            t1[14] = (t[24]);
            t1[15] = (t[26]);
            // When t1[12] is false, the row uses "p01" and t1[7], t1[9] and t1[10] also go to
            // DTVAdd; otherwise it only uses "p03".
            if (t1[12] == false)
            {
                DruY("p01", t1[0], t1[11], t1[1], t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8], t1[9],
             t1[10], t1[14], t1[15]);
                DTVAdd("VATKONTR", "RAZEM", t1[7], t1[9], t1[10]);
            }
            else
                DruY("p03", t1[0], t1[11], t1[1], t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8], t1[9],
             t1[10], t1[14], t1[15]);
        }
    }
}

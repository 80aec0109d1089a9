/*
 * Copies one source row t into print row t1, using alternate amount columns and a currency label
 * when waluta is set, then prints it with layout p01 and adds a VATKONTR total, or with p03 and no
 * total.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA3 : ReportBase
    {
        public void A01()
        {
            // Reset on each call so a currency label from an earlier row never carries over.
            wal = "";
            if (waluta)
            {
                t[7] = t[38];
                t[8] = t[39];
                t[9] = t[40];
                wal = t[41];
            }

            t1[0] = t[0];
            t1[1] = t[1];
            t1[2] = t[17] + " - " + t[18];
            t1[3] = t[3];
            t1[4] = t[4];
            t1[5] = t[19];
            t1[6] = t[6];
            t1[7] = t[7];
            t1[8] = "";
            t1[9] = t[8];
            t1[10] = t[9];
            t1[11] = t[20];
            t1[12] = t[24];

            if (!t1[12])
            {
                DruP("p01", t1[0], t1[11], t1[1], t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10]);
                DTVAdd("VATKONTR", "RAZEM: " + wal, t1[7], t1[9], t1[10]);
            }
            else
            {
                DruP("p03", t1[0], t1[11], t1[1], t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10]);
            }
        }
    }
}

/*
 * Builds one printable row, t1, from the source values in t and prints it with layout p01 or p03.
 * Only p01 rows are added to the VATKONTR totals, labelled "RAZEM: " plus wal.
 */
using QualaTro.Algor;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.F1.Zakup2
{
    public partial class RAPORTRAF3 : ReportBase
    {
        public void A01()
        {
            wal = "";
            // When waluta is set, t[37], t[38] and t[39] overwrite columns 7 to 9 before they are
            // copied, and wal takes t[40] for the totals label.
            if (waluta)
            {
                t[7] = t[37];
                t[8] = t[38];
                t[9] = t[39];
                wal = t[40];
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
            // A false t1[12] prints with layout p01 and adds t1[7], t1[9] and t1[10] to the
            // totals. Otherwise the row prints with p03 and no totals.
            if (t1[12] == false)
            {
                DruP("p01", t1[0], t1[11], t1[1], t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10]);
                DTVAdd("VATKONTR", "RAZEM: " + wal, t1[7], t1[9], t1[10]);
                return;
            }
            DruP("p03", t1[0], t1[11], t1[1], t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10]);
        }
    }
}

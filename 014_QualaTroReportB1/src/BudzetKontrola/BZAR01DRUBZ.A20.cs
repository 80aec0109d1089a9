/*
 * Collects the rows of each "S"-prefixed table listed in the comma-separated a_keyT into SA, then
 * sorts SA and passes it to DTVDru2. It totals SA into SS, reads kw_ob from SS, and records an
 * error when kw_ob is nonzero and differs from kw_mc.
 */
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBZ : QualaTro.Algor.ReportBase
    {
        public void A20()
        {
            // Starting from zero means that if SA ends up empty, kw_ob stays zero and the mismatch
            // check below is skipped.
            this.kw_ob = decimal.Zero;
            a_keyT = ReplaceA(a_keyT);
            a_keyT = ReplaceA(a_keyT);
            c = ",";
            iCount = SplitCount(a_keyT, c);
            if (iCount > 0)
            {
                DTVRemove("SA");
                for (int i = 0; i < iCount; i++)
                {
                    // For example, a_keyT "1,4" gives the keys S1 and S4, and a key whose table
                    // has no rows is not copied.
                    keyT = "S" + Split(a_keyT, c, i);
                    if (DTVCount(keyT) > 0)
                    {
                        DTVCopy(keyT, "SA", 7);
                    }   
                }
            }
            if (DTVCount("SA") > 0)
            {
                DTVSort("SA");
                DTVDru2("SA", "e01", "tp1", "e03", "tp3");
                DTVRemove("SS");
                DTVSum("SA", "SS", "A");
                kw_ob = kw_ob + DTVRead("SS", "A", 10);
            }
            // A zero total is never flagged, even when kw_mc differs from it.
            if (kw_ob != 0 && kw_ob != kw_mc)
            {
                blad_w = blad_w + 1;
                DTVWrite("SS", "A", 10, "=", kw_ob);
                DTVWrite("SS", "A", 12, "=", "Błąd !!!!!!!!!");
                DTVDru("SS", "e02", "tp2");
            }
        }
    }
}

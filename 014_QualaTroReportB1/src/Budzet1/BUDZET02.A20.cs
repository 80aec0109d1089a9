/*
 * Builds table "SA" from the comma-separated keys in a_keyT, totals it into "SS" and compares that
 * total with kw_mc, marking "SS" with an error text on mismatch.
 */
using QualaTro.Algor;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZET02 : ReportBase
    {

        #region START()
        //#################################################################################################
        // KEY
        //#################################################################################################

        public void A20()
        {
            kw_ob = 0.0M;
            a_keyT = ReplaceA(a_keyT);
            a_keyT = ReplaceA(a_keyT);
            c = ",";
            iCount = SplitCount(a_keyT, c);
            if (iCount > 0)
            {
                // "SA" is removed first so rows from an earlier call do not build up in it.
                DTVRemove("SA");
                for (int i = 0; i < iCount; i++)
                {
                    // For example, a_keyT "1,3" gives the table names "S1" and "S3"; empty tables
                    // are skipped.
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
                // kw_ob was reset to zero at the start, so it holds only this call's total from
                // column 10 of "SS".
                kw_ob += DTVRead("SS", "A", 10);
            }
            // A zero total skips the check, so an empty "SA" never reports an error.
            if (kw_ob != 0.0M && kw_ob != kw_mc)
            {
                DTVWrite("SS", "A", 10, "=", kw_ob);
                DTVWrite("SS", "A", 12, "=", "Błąd !!!!!!!!!");
                DTVDru("SS", "e02", "tp2");
            }
        }

        #endregion

    }
}

/*
 * Merges the tables named by the comma-separated keys in a_keyT, each prefixed with "S", into
 * table "SA". It then sorts and prints "SA", sums it into "SS", and compares the sum with kw_mc. A
 * mismatch increments blad_w and prints "SS" with the sum and an error marker.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZET01 : ReportBase
    {
        public void A20()
        {
            // Reset per call so that an empty "SA" leaves kw_ob at zero and skips the final check.
            kw_ob = 0m;
            a_keyT = ReplaceA(a_keyT);
            a_keyT = ReplaceA(a_keyT);

            c = ",";
            // SplitCount counts an empty list as one group, so "SA" is cleared for every row.
            iCount = SplitCount(a_keyT, c);
            if (iCount > 0)
            {
                DTVRemove("SA");
                for (int ii = 0; ii < iCount; ii++)
                {
                    // For example, a_keyT "1,2" gives keys "S1" and "S2".
                    keyT = "S" + Split(a_keyT, c, ii);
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

            // A zero total is never reported, even when kw_mc is nonzero.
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

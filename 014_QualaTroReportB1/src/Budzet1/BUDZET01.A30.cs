/*
 * Collects the "P"-prefixed tables named by the comma-separated keys in a_keyT into "PA", passes
 * it to DTVDru, and runs DTVSum into "PS". The value read back from "PS" is compared with kw_nar,
 * and a mismatch is recorded.
 */
using QualaTro.Algor;
using QualaTro.Report.B1;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZET01 : ReportBase
    {
        public void A30()
        {
            kw_obp = 0m;
            a_keyT = ReplaceA(a_keyT);
            c = ",";
            iCount = SplitCount(a_keyT, c);

            if (iCount > 0)
            {
                DTVRemove("PA");
                for (int i = 0; i < iCount; i++)
                {
                    // Each key piece gets a "P" prefix, so for a_keyT "1,3" the tables P1 and P3
                    // are copied when their DTVCount is positive.
                    keyT = "P" + Split(a_keyT, c, i);
                    if (DTVCount(keyT) > 0) { DTVCopy(keyT, "PA", 7); }
                }
            }

            if (DTVCount("PA") > 0)
            {
                DTVSort("PA");
                DTVDru("PA", "f01", "tp1");

                DTVRemove("PS");
                DTVSum("PA", "PS", "A");
                kw_obp = kw_obp + DTVRead("PS", "A", 9);
            }

            // A zero kw_obp skips the check, including when no table was gathered into "PA".
            // Otherwise any mismatch adds one to blad_p.
            if (kw_obp != 0m && kw_obp != kw_nar)
            {
                blad_p = blad_p + 1;
                DTVWrite("PS", "A", 9, "=", kw_nar);
                DTVWrite("PS", "A", 12, "=", "Błąd planu !!!!!!!!!");
                DTVDru("PS", "f02", "tp2");
            }
        }
    }
}

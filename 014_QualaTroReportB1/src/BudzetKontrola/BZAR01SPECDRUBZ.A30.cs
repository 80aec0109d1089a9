/*
 * Collects the tables named "P" plus each comma-separated item of a_keyT into "PA", then passes PA
 * to DTVSort, DTVDru and DTVSum, and reads row 9 of PS column A as kw_obp. When that total differs
 * from kw_nar, it raises blad_p and writes kw_nar and a message into PS.
 */
using QualaTro.Algor;
using QualaTro.Report.B1;


namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBZ : ReportBase
    {
        public void A30()
        {
            // Resetting kw_obp means a run with no PA rows leaves it at zero, which skips the
            // check at the end.
            kw_obp = 0m;

         
            a_keyT = ReplaceA(a_keyT);
            // PA
            c = ",";
            iCount = SplitCount(a_keyT, c);
            // PA is removed only when a_keyT has at least one item, so an empty key list leaves
            // the previous PA untouched.
            if ((iCount > 0)) {
                DTVRemove("PA");
                for (int i10 = 0; (i10 < iCount); i10 ++) {
                    // For example, an a_keyT of "3,5" gives the keys "P3" and "P5".
                    keyT = "P" + Split(a_keyT, ",", i10);
                    if ((DTVCount(keyT) > 0)) {
                        DTVCopy(keyT, "PA", 7);
                    }
                }
            }
            // PA
            if ((DTVCount("PA") > 0)) {
                DTVSort("PA");
                DTVDru("PA", "f01", "tp1");
                DTVRemove("PS");
                DTVSum("PA", "PS", "A");
                kw_obp = kw_obp + DTVRead("PS", "A", 9);
            }
            // PSblad
            if ((kw_obp != 0m) && (kw_obp != kw_nar))
            {
                // This runs only when the read total is nonzero and differs from kw_nar.
                blad_p = blad_p + 1;
                DTVWrite("PS", "A", 9, "=", kw_nar);
                DTVWrite("PS", "A", 12, "=", "Błąd planu !!!!!!!!!");
                DTVDru("PS", "f02", "tp2");
            }

        }
    }
}

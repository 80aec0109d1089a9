/*
 * Splits the comma list in a_keyT, copies each non-empty table named "P" plus an item into "PA",
 * then sorts and prints "PA" and fills "PS" from it; a nonzero "PS" value that differs from kw_nar
 * is flagged.
 */
namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBZ : QualaTro.Algor.ReportBase
    {
        public void A30()
        {
            // Resetting kw_obp means a run with no matching tables leaves it zero, which skips the
            // final check.
            kw_obp = 0m;
            a_keyT = ReplaceA(a_keyT);

            c = ",";
            iCount = SplitCount(a_keyT, c);
            if (iCount > 0)
            {
                // "PA" is cleared first so rows from an earlier call do not pile up.
                DTVRemove("PA");
                for (int i = 0; i < iCount; i++)
                {
                    // The item "3" in "1,3" gives the table "P3".
                    keyT = "P" + Split(a_keyT, c, i);
                    if (DTVCount(keyT) > 0)
                    {
                        DTVCopy(keyT, "PA", 7);
                    };
                };
            };

            if (DTVCount("PA") > 0)
            {
                DTVSort("PA");
                DTVDru("PA", "f01", "tp1");
                DTVRemove("PS");
                DTVSum("PA", "PS", "A");

                kw_obp = kw_obp+DTVRead("PS", "A", 9);
            };

            // Zero means nothing was gathered, so only a disagreeing nonzero value counts in
            // blad_p.
            if (kw_obp != 0m && kw_obp != kw_nar)
            {
                blad_p = blad_p + 1;
                DTVWrite("PS", "A", 9, "=", kw_nar);
                DTVWrite("PS", "A", 12, "=", "Błąd planu !!!!!!!!!");
                DTVDru("PS", "f02", "tp2");
            };
        }
    }
}

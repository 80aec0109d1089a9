/*
 * Builds table PA from the P-prefixed tables named in a comma-separated key list, then sorts and
 * prints it and totals it into PS. If that total is nonzero and differs from kw_nar, it counts an
 * error, writes kw_nar and a marker into PS and prints PS.
 */
using System.Windows;
using QualaTro.Report.B1;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBP : ReportBase
    {


        public void A30()
        {
            // Reset so the check below sees only this call's total; if PA stays empty, the total
            // remains zero and the check is skipped.
            kw_obp = 0.0M;
            a_keyT = ReplaceA(a_keyT);

        c = ",";
        iCount = SplitCount(a_keyT, c);
        if (iCount > 0)
        {
            DTVRemove("PA");
            for (int i = 0; i < iCount; i++)
            {
                // A key "3" selects table "P3".
                keyT = "P" + Split(a_keyT, c, i);
                if (DTVCount(keyT) > 0)
                {
                    DTVCopy(keyT, "PA", 7);
                }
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

        if (kw_obp != 0.0M && kw_obp != kw_nar)
        {
            blad_p = blad_p + 1;
            DTVWrite("PS", "A", 9, "=", kw_nar );
            DTVWrite("PS", "A", 12, "=", "Błąd planu !!!!!!!!!");
            DTVDru("PS", "f02", "tp2");
        }

    }
}
}

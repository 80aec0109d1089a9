/*
 * Merges the "S"-prefixed tables named in a comma-separated key list into "SA", prints it sorted,
 * and sums it into "SS". The value at row 10 of column A becomes kw_ob, and a nonzero kw_ob that
 * differs from kw_mc counts and prints an error row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
    public partial class BUDZETZAD02 : ReportBase
    {
        public void A20()
        {
            kw_ob = 0m;
            a_keyT=ReplaceA(a_keyT);
            a_keyT=ReplaceA(a_keyT);
            c = ",";
            iCount = SplitCount(a_keyT, c);
            if (iCount > 0)
            {
                DTVRemove("SA");
                for (int k = 0; k < iCount; k++)
                {
                    // Keys whose table has no rows are skipped.
                    keyT = "S" + Split(a_keyT, c, k);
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

            // If "SA" ends up empty, kw_ob keeps its starting zero, so no mismatch is reported.
            if (kw_ob != 0m && kw_ob != kw_mc)
            {
                blad_w = blad_w + 1;
                DTVWrite("SS", "A", 10, "=", kw_ob);
                DTVWrite("SS", "A", 12, "=", "Błąd !!!!!!!!!");
                DTVDru("SS", "e02", "tp2");
            }
            return;
        }
    }
}

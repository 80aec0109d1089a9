/*
 * Merges the P-tables named in the comma-separated a_keyT into PA, prints it and totals it into
 * PS, then checks that total against kw_nar.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
    //Podsumowanie A
    public partial class BUDZETZAD02 : ReportBase
    {
        public void A30()
        {
            kw_obp = 0m;
            a_keyT = ReplaceA(a_keyT);
            c = ",";
            iCount = SplitCount(a_keyT, c);

            if (iCount > 0)
            {
                // PA is cleared first so that tables from an earlier call are not merged into it
                // again.
                DTVRemove("PA");

                for(int i = 0; iCount > i; i++)
                {
                    keyT = "P" + Split(a_keyT, c, i);
                    if (DTVCount(keyT) > 0)DTVCopy(keyT, @"PA", 7);
                }
            }

            if (DTVCount("PA") > 0)
            {
                DTVSort("PA");
                DTVDru("PA", "f01", "tp1");
                DTVRemove("PS");
                DTVSum("PA", "PS", "A");
                kw_obp = kw_obp + DTVRead("PS","A", 9);
            }    
            // A zero total, including when PA stayed empty, skips the check; otherwise a mismatch
            // counts an error and the printed PS row shows kw_nar.
            if (kw_obp != 0m && kw_obp != kw_nar)
            {            
                blad_p = blad_p + 1;
                DTVWrite("PS", "A", 9, "=", kw_nar);
                DTVWrite("PS", "A", 12, "=","Błąd planu !!!!!!!!!");
                DTVDru("PS", "f02", "tp2");
             }
        }
    }
}

/*
 * Gathers the "S"-prefixed keys listed comma-separated in a_keyT into "SA", prints them sorted,
 * totals column A into "SS", and when that total is nonzero and differs from kw_mc, counts an
 * error in blad_w and prints the total marked as an error.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBP : ReportBase
    {
        //drukuj listę kont potomnych

        public void A20()
        {
            kw_ob = 0.0m;
            // Tabs and newlines are stripped so they don't end up inside the split keys.
            a_keyT = ReplaceA(a_keyT, "\t", "");
            a_keyT = ReplaceA(a_keyT, "\n", "");

            c = ",";
            iCount = SplitCount(a_keyT, c);
            if (iCount > 0)
            {
                // Cleared first so rows from an earlier call don't stay in "SA".
                DTVRemove("SA");
                for (int i = 0; i < iCount; i++)
                {
                    keyT = ("S" + Split(a_keyT, c, i));
                    // Keys with a DTVCount of zero are skipped.
                    if (DTVCount(keyT) > 0)
                    { DTVCopy(keyT, "SA", 7); 
                    }
                }
            }

            if(DTVCount("SA")>0)
            {
                 DTVSort("SA");
                DTVDru2("SA", "e01", "tp1", "e03", "tp3");

                DTVRemove("SS");
                DTVSum("SA", "SS", "A" );
                kw_ob += DTVRead("SS", "A", ob);
            }
            
            // A zero total skips the check; e.g. kw_ob 100 against kw_mc 90 writes 100 into column
            // mc and prints the error row.
            if (kw_ob != 0.0m && kw_ob - kw_mc != 0.0m)
            {
                blad_w += 1;
                DTVWrite("SS", "A", mc, "=", kw_ob);
                DTVWrite("SS", "A", ist, "=", "Błąd !!!!!!!!!");
                
                DTVDru("SS", "e02", "tp2");
            }
        }
    }
}

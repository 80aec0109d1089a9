/*
 * Gathers the rows named by the comma-separated keys in a_keyT into table "SA", totals them into
 * "SS", and compares the total read back from "SS" with kw_mc. A nonzero mismatch increments
 * blad_w and writes the total and an error text into "SS".
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
    public partial class BUDZETZAD01 : ReportBase
    {
        /// <summary>
        /// kw_ob is reset first, so when no key yields rows it stays 0 and the mismatch check is
        /// skipped.
        /// </summary>
        public void A20()
        {
            /*rr002*/ kw_ob = 0.00m;
            /*rr004*/ a_keyT = ReplaceA(a_keyT);
            // If a_keyT reads "1,2" after these calls, the loop below visits keys "S1" and "S2",
            // and copies only those whose count is above zero.
            a_keyT = ReplaceA(a_keyT);
            /*rr006*/ c = ",";
            /*rr007*/ iCount = SplitCount(a_keyT, c);
            /*rr008*/ if ((iCount > 0))
            {
                /*rr009*/ DTVRemove("SA");
                /*rr010*/ for (Int32 ii = 0; (ii < iCount); ii++)
                {
                    /*rr011*/ keyT = ("S" + Split(a_keyT, c, ii));
                    /*rr012*/ if ((DTVCount((keyT)) > 0))
                    {
                        /*rr013*/ DTVCopy(keyT, "SA", 7);
                    }
                }
            }
            /*rr016*/ if ((DTVCount("SA") > 0))
            {
                /*rr017*/ DTVSort("SA");
                /*rr018*/ DTVDru2("SA", "e01", "tp1", "e03", "tp3");
                /*rr019*/ DTVRemove("SS");
                /*rr020*/ DTVSum("SA", "SS", "A");
                /*rr021*/ kw_ob = (kw_ob + DTVRead("SS", "A", 10));
            }
            /*rr023*/ if (((kw_ob != 0.00m) && (kw_ob != kw_mc)))
            {
                /*rr024*/ blad_w = (blad_w + (1));
                /*rr025*/ DTVWrite("SS", "A", 10, "=", kw_ob);
                /*rr026*/ DTVWrite("SS", "A", 12, "=", "Błąd !!!!!!!!!");
                /*rr027*/ DTVDru("SS", "e02", "tp2");
            }
        }
    }
}

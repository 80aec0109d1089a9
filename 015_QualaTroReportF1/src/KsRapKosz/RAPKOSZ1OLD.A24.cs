/*
 * Rolls one account row up to a shorter account prefix: it truncates the code, takes the name from
 * TNazwa[0] after A19, binds the row's columns in the expression engine, recomputes rounded
 * columns, prints the row and adds it to the TW24 total.
 */
using System.Collections.Concurrent;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz
{
    public partial class RAPKOSZ1OLD : ReportBase
    {
        public  void     A24()
        {
            // TKumul20[2] is the prefix length kept; with 3, account "40112" becomes "401".
            TI = ToInt(TKumul20[2]);
            
            TW23[iKonto] = Substring(TW23[iKonto],0,TI);
                        
            // An empty truncated code skips the row, so nothing is printed or accumulated.
            if (TW23[iKonto]!="")
            {
                konto = t[9] + TW23[iKonto];
                
                A19();
                
                TW23[iNazwa] = TNazwa[0];
                
                iKol = 0;
                
                foreach (var kol in TKol)
                {
                    k = ToInt(kol)-1;
                    
                    // Only column numbers 1 to 12 are bound, and iKol advances only for these, so
                    // values come from consecutive slots from dk.
                    if (k>=0&&k<=11)
                    {
                        Alg("kol"+kol+"=" +TW23[dk+iKol]);
                        iKol = iKol + 1;        
                    }    
                }
                iKol = 0;
                
                foreach (var r in TR20)
                {
                    if (Contains(r,"Round"))
                    {
                        TW23[dk+iKol] = ToDecimal(Alg(r));
                    }
                    // iKol advances for every TR20 entry, so entry n writes slot dk+n even when
                    // earlier entries lack "Round".
                    iKol = iKol + 1;
                }
                
                DruTY("p03",TW23);
                
                lp_23 = 0;
                
                // A zero count marks the first row, so TW24 starts as a copy of this row rather
                // than a sum.
                if (lp_24==0)
                {
                    TW24 = TablCopy(TW23);
                }else{
                   TW24 = TW24+TW23;
                }
                
                lp_24 = lp_24 +1;
                
            }
        }
    }
}

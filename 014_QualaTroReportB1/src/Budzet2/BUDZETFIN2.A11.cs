/*
 * Prints row t1 as a p01 line, preceded by a p02 header whenever the value in column i_order1
 * changes, then folds the row into t2.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.Budzet2
{
    public partial class BUDZETFIN2 : ReportBase  
    {
        public void A11 ()
        { 
            if (war1 != t1[i_order1])
            { 
            
                war1 = t1[i_order1];
                // A zero or negative index means there is no name column, so the header shows an
                // empty name.
                if (i_order1c > 0) 
                { 
                    war1_naz = t1[i_order1c];
                }
                else
                { 
                    war1_naz = "";
                }   
                DruY ("p02", war1 + "  " + war1_opis + "  " + war1_naz, "","","","","","","","");
                   
                                    
        } 
                DruY("p01", t1[4], t1[6],
            t1[8], t1[10], t1[5],
            t1[12],
            t1[13],
            t1[14],
            t1[15] ); 
                          
            lp_1 = 0;
            // lp_2 counts rows folded into t2. At zero, t2 is replaced by a copy of t1, so nothing
            // from before carries over.
            if (lp_2 == 0) 
            { 
                 t2 = TablCopy ( t1);
            } else 
                  t2 = TablSum(t2, t1);
      
            lp_2 = lp_2 + 1;
             
        }
    }
}

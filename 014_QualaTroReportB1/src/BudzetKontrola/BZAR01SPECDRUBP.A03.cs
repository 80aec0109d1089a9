/*
 * Prints a p01 row from t6, then adds t6 into the running totals in t5.
 */
using System.Data.SqlClient;
using System.Xml.Serialization;
namespace QualaTro.Report.B1.BudzetKontrola
{
        using QualaTro.Algor;    
	public partial class BZAR01SPECDRUBP : ReportBase   
	    {
		public void A03()   
		    {
		     // Last column is t6[4]-t6[6], e.g. 100 and 30 give 70.
		     DruY("p01",t6[19],t6[20],t6[4],t6[2],t6[6], t6[4]-t6[6]);
		     lp_6 = 0;
		    
		    // While lp_5 is zero, t5 holds no rows yet, so it starts as a copy of t6 instead of a
		    // sum.
		    if(lp_5 == 0)
		    t5 = TablCopy(t6);
		    
		    else
		    t5   =  TablSum(t5,t6);
		    lp_5++;
		    }     
	    }
    }

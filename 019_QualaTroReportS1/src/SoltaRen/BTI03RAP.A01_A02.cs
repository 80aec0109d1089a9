/*
 * A01 passes one row of t to DruP, hands t[5] through t[8] to DTVAdd under "SUMA", then advances
 * p1; A02 calls DTVDru for "SUMA".
 */
using A = QualaTro.Algor;
namespace QualaTro.Report.S1.SoltaRen
{
public   partial class BTI03RAP : A.ReportBase   
{    
	    public void A01()
	{    
		    DruP("p03",p1,t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8]);     
		    DTVAdd("SUMA","Razem:",t[5],t[6],t[7],t[8]);     
		    p1 += 1;     
		}	   
	public void A02() 	{    
		    tp = Tabl(-1,-1,-1,-1,-1,1,2,3,4,5);     
		    DTVDru("SUMA","p05","tp");     
		}	}  
}

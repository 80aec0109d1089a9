/*
 * Collects the entries named by the comma-separated keys in a_keyT into SA, then sorts it, passes
 * it to DTVDru2 and sums it into SS. The total read from SS is compared with kw_mc, and any
 * difference is recorded as an error.
 */
namespace QualaTro.Report.B1.BudzetKontrola
{
	using System.Runtime.CompilerServices;
	using QualaTro.Algor;

	public partial class BZAR01DRUBP:ReportBase
	{
		public void A20()
		{
			// Starting at zero means a run where no key finds entries skips the check at the end.
			kw_ob=0m;
			a_keyT=ReplaceA(a_keyT);
			a_keyT=ReplaceA(a_keyT);
			c=",";
			iCount=SplitCount(a_keyT,c);
			
			if(iCount>0)
			{
				DTVRemove("SA");
				for(int i=0;i<iCount;i++)
				{
					// An "S" is put in front of each item to form its key, so item "5" gives "S5".
					keyT="S"+Split(a_keyT,c,i);
		
					if (DTVCount(keyT)>0)
					{
						DTVCopy(keyT,"SA",7);
					} 
					
				}
			}
			if(DTVCount("SA")>0)
			{	

				DTVSort("SA");
				DTVDru2("SA","e01","tp1","e03","tp3");
				DTVRemove("SS");
				DTVSum("SA","SS","A");
				kw_ob=kw_ob+DTVRead("SS","A",10);
			}

			// Any non-zero total that differs from kw_mc increments blad_w, and SS gets the total
			// and an error text.
			if(kw_ob!=decimal.Zero && kw_ob!=kw_mc)
			{
				blad_w=blad_w+1;
				DTVWrite("SS","A",10,"=",kw_ob);
				DTVWrite("SS","A",12,"=","Błąd !!!!!!!!!");
				DTVDru("SS","e02","tp2");
			}
		}	
	}
}

/*
 * Prints one report section's tables and its closing totals, all sharing the counters lp and lp1,
 * the column tables tp and tm, and the text charak. A02 advances the counters and, unless analit
 * is set, prints ST through templates chosen by nazwa_long, charak_long and kont_kosz. It then
 * drops ST and KONT. A03 prints a "Razem" line and the ST2 and STK tables, resets lp and may start
 * a new page. A04 prints ST3 and STK2.
 */
using QualaTro.Algor;
using System.Drawing.Printing;

namespace QualaTro.Report.S1.StWydruki1
{
    public partial class ZESTDOTACJI : ReportBase
    {
        public void A02()
        {
	        // lp1 takes lp before lp is incremented; for example, lp1=0 and lp=1 become lp1=1 and
	        // lp=2.
	        lp1 = lp1 + lp;
	        lp = lp + 1;
	        tp = Tabl(2,1,3,12,13,14,4,5,6,7,8,9,10,11);
        	if (!analit)
        	{
        		if (nazwa_long)
        	    {
			        tp = Tabl(2,1,3,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1);
			        DTVDru("ST", "p06", "tp");
	        		if (charak_long)
	        		{
	        			if (charak != "") { DruY("t01", "", "", charak); };
	        		}
					if (kont_kosz)
					{
						tp = Tabl(1,2,3);
						DruY("r01","Konto","Procent","Miesiąc");
						DTVDru("KONT", "r02", "tp");
					};
					tp = Tabl(-1,-1,-1,12,13,14,4,5,6,7,8,9,10,11);
					DTVDru("ST", "p07", "tp");
				}
				else
				{
					DTVDru("ST", "p03", "tp");
				}
			}
			// These run even when analit skips printing, so ST, KONT and charak never carry into
			// the next A02 call.
			DTVRemove("ST");
			DTVRemove("KONT");
			charak = "";
        }

        public void A03()
        {
	        LineMove(1, "p04");
	        // lp runs one past the rows counted since its reset, hence lp - 1; for example, three
	        // A02 calls from lp=1 leave lp=4, so the line shows 3.
	        DruP("p04","Razem","","","","","","","",ToString(lp - 1),"","",0,0,0,0);
	        LineMove(-1, "p04");
	        tm = Tabl(-1,-1,6,-1,-1,-1,-1,-1,-1,-1,2,3,4,5);
	        DTVDru("ST2", "p04", "tm");
	        DTVRemove("ST2");
	        tm = Tabl(-1,1,-1,-1,-1,-1,-1,-1,-1,-1,2,3,4,5);
	        DTVDru("STK", "p05", "tm");
	        DTVRemove("STK");
	        lp = 1;
	        
	        LineMove(1,"p04");
	        if (n_strona) 
	        { 
	        	NowaStrona(); 
	        };
        }

        public void A04()
        {
	        LineMove(2, "p04");
	        tm = Tabl(-1,1,-1,-1,-1,-1,-1,-1,-1,-1,2,3,4,5);
        	DTVDru("ST3", "p04", "tm");
			tm = Tabl(-1,1,-1,-1,-1,-1,-1,-1,-1,-1,2,3,4,5);
			DTVDru("STK2", "p05", "tm");
			DTVRemove("STK2");
        }

    }
}

/// <summary>
/// ZESTAWIENIE RÓŻNIC CEN PRODUKTACH 
/// </summary>
 

namespace QualaTro.Report.S1.StWydruki2
{
	public partial class ROZNICEST
	{
		/// <summary>
		/// Prints one row from t1; a "B" row stores its fields 7 and 8, and each following row
		/// prints its differences from those stored values.
		/// </summary>
		public void A01()
		{
			// A positive lg starts a new page first; lg is cleared at the end.
			if (lg>0) NowaStrona();

			// Example: a "B" row with t1[7]=100, then a row with t1[7]=80, gives a difference of
			// 20.
			if (t1[0]=="B")
			{amrok=t1[7]; ammc=t1[8]; lp=lp+1;
			DruP("p03",lp,t1[12],t1[24],t1[25],t1[4],t1[5],t1[9],t1[8],"","","B");
			DruP("p07","",t1[14],"","       ",t1[6],t1[7],"","","","",Format(t1[23],"###0.##"));
			DTVAdd("BW1", t1[1], t1[4], t1[5], t1[9], t1[8]);
			DTVAdd("BU1", t1[1], t1[6], t1[7], 0, 0);
			DTVAdd("W", t1[2]+"0", t1[3], "Grupa: "+t1[2], t1[7], 0, t1[8], 0);
			DTVAdd("R","RAZEM B",t1[7],0,t1[8],0);
			b=t1[7]; c=t1[8];
			}
			else
			{DruP("p04","","","","",t1[4],t1[5],t1[9],t1[8],(amrok-t1[7]),"","P");
			DruP("p04","","","","       ",t1[6],t1[7],"","",(ammc-t1[8]),"",Format(t1[23],"###0.##"));
			DTVAdd("PW1", t1[1], t1[4], t1[5], t1[9], t1[8], (amrok-t1[7]));
			DTVAdd("PU1", t1[1], t1[6], t1[7], 0, 0, (ammc-t1[8]));
			// Suffix "1" keeps this W entry apart from the "0" entry of the "B" row.
			DTVAdd("W", t1[2]+"1", " ", "               ", t1[7], (b-t1[7]), t1[8], (c-t1[8]));
			DTVAdd("SUMA","SUMA",(b-t1[7]),(c-t1[8]));
			DTVAdd("R","RAZEM P",t1[7],(b-t1[7]),t1[8],(c-t1[8]));
			}
	 
			// grup is rebuilt from fields 2 and 3 of every row.
			grup=ToString(t1[2])+" "+t1[3];

			lg=0;

		}
		
	}
}

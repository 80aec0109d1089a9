/*
 * Prints each row of the stored table ST on p04 and then table STR on p05, removing each table
 * once it has been printed.
 */
using System.Drawing.Drawing2D;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki3
{
	public partial class PODATEKGRUNT : ReportBase
	{
		public void A02()
		{
			r = DTVCount("ST");
			for(int am=1;am<=r;am++)
			{
				keyV = DTVReadKeyV("ST",am);
				tab = DTVTabl("ST",keyV);
				naz = tab [2];
				// For firm PEC, the name is chosen by the text of tab[4]: "18.67" gives buildings,
				// "2" gives structures, and any other value keeps tab[2].
				if (idfirm == "PEC") 
				{
					if( ToString( tab [4]  ) == "18.67")
						naz = "Budynki i lokale";
					else if( ToString( tab [4]  ) ==  "2")
						naz = "Budowle";
				}
				DruP("p04","",tab [1],naz,"","","","",tab [3],tab [4],tab [5],tab [6]);
			}
			lp = 0;
			DTVRemove("ST");
		}
		public void A03()
		{
			tp = Tabl(-1, 1, -1, -1, -1, -1, -1, 3, -1, 5, 6);
			DTVDru("STR","p05","tp");
			DTVRemove("STR");
		}
	}
}

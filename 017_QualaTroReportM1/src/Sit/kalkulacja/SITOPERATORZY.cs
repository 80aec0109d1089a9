/*
 * Prints one "p01" report row with a running number, adds the row into the totals in t2 and, when
 * graphics are on and t[8] has data, draws a day-by-day chart under the row. The chart has three
 * outlined cells per day, with the top cell coloured by the day label, and three bars from t[8],
 * t[9] and t[11].
 */
using System.Drawing.Imaging;
using QualaTro.Algor;
using QualaTro.Report;
using QualaTro.Report.M1;

namespace QualaTro.Report.M1.Sit.kalkulacja
{
	public partial class SITOPERATORZY : ReportBase
	{
		public void A01()
		{

			 // Incremented before printing, so the first row is numbered 1.
			 lp= (lp + 1);
			 DruP( "p01", lp, t[0], t[1], t[2], t[3], t[13], t[14], t[4], t[5], t[6], t[7]  );
			 t2=TablSum( t2, t );
			 if (b_grafika==true)
			 {
				if (!IsEmpty( t[8] ))
				{
					Tgil=t[8];
					dynamic t9=t[9];
					dynamic t11=t[11];
					Tdni=SplitToTabl( t[12],",");
					n=TablCount( Tdni );
					for (int a=0; a < n; a=a+1)
					{
						 // Each day column is 6 wide from x=7, so day index 2 sits at x=19.
						 x=(a * 6)+7;
						 y0=(GetPosY()+10);
						 Draw( "REC",(x),(y0-8),6,8,1,1,1  );
						 Draw( "REC",(x),(y0-0),6,8,1,1,1  );
						 Draw( "REC",(x),(y0+8),6,8,1,1,1  );
						 if (Tdni[a]=="Nd")
						 {
							 Draw( "BOX",(x),(y0-8),6,8,230,110,30  );
						 }
						 else
						 {
							 if (Tdni[a]=="So")
							 {
								 Draw( "BOX",(x),(y0-8),6,8,30,230,130  );
							 }
							 else
							 {
								 Draw( "BOX",(x),(y0-8),6,8,150,140,130  );
							 }
						 }
						 Draw( "STR",(a+1),"Verdana",8,1,0,0,0,(x),(y0-7), 0,0  );
						 Draw( "STR", Tdni[a],"Verdana",8,1,0,0,0,(x),(y0-4), 0,0  );
						 // The value becomes the bar height, and the bar rises from baseline
						 // y0+16; a value of 5 spans y0+11 to y0+16.
						 y=ToInt( ToDecimal( Tgil[a] ) );
						 Draw( "BOX",(x),((y0+16)-y),2,(y),0,165,255  );
						 if (y != 0)
						 {
							 Draw( "STR", y,"Verdana",7,1,0,0,0,(x),((y0+16)+16), 0,0  );
						 }
						 y=ToInt( ToDecimal( t9[a] ) );
						 Draw( "BOX",(x+2),((y0+16)-y),2,(y),225,0,135  );
						 if (y != 0)
						 {
							 Draw( "STR", y,"Verdana",7,1,0,0,0,(x+2),((y0+16)+13), 0,0  );
						 }
						 // The third bar is drawn without a value label.
						 y=ToInt( ToDecimal( t11[a] ) );
						 Draw( "BOX",(x+4),((y0+16)-y),2,(y),20,165,0  );
					}
					LineMove(1,30);
				}
			}
		}
	}
}

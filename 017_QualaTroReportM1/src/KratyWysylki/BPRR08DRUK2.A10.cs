/*
 * Draws the first three pipe-separated parts of t[13] as Verdana text when t[13] is non-empty,
 * then clears maluj.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki {
	public partial class BPRR08DRUK2 : ReportBase {
		public void A10()
		{
			s="|";
			if(!IsEmpty(t[13])){
				opis=Split(t[13],"|",0);
                // The three Draw calls differ only in one argument: 10, 80, 150.
                Draw("STR",opis,"Verdana",80,0,160,160,160,30,10,45);
				opis=Split(t[13],"|",1);
                Draw("STR",opis,"Verdana",80,0,160,160,160,30,80,45);
				opis=Split(t[13],"|",2);
                Draw("STR",opis,"Verdana",80,0,160,160,160,30,150,45);
			}
			maluj = false;
		}
	}
}

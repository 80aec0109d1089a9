/*
 * Draws a report page header at fixed positions, top to bottom: a company box with logo and three
 * centred company lines, a title box with header fields and page numbering, a remarks box, then
 * the two-row column header of the material table before handing over to A18. The field x is the
 * vertical cursor and x1 the horizontal one.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZenriVia {
	public partial class BMR06DRU1 : ReportBase
	{

		public void A91() {
		
x=5;
Draw("REC", 10, x, 60, 30, 0, 0 , 0,1);
Draw("EMF", 25, 7, 33,14,"LogoEMF");
// Centres the text in the 60-wide box starting at 10: a text width of 20 gives x1 = 10+(30-10) =
// 30.
x1=10+(30.00-ToInt(LengthText(TFirma[0], "Verdana", 9, 0)/2.00));
Draw("STR",TFirma[0], "Verdana", 9,0,0,0,0,x1,x+18,0);
x1=10+(30.00-ToInt(LengthText(TFirma[4] + " " + TFirma[5], "Verdana", 9, 0)/2.00));
Draw("STR",TFirma[4] + " " + TFirma[5], "Verdana", 9,0,0,0,0,x1,x+22,0);
x1=10+(30.00-ToInt(LengthText(TFirma[3], "Verdana", 9, 0)/2.00));
Draw("STR",TFirma[3], "Verdana", 9,0,0,0,0,x1,x+26,0);
Draw("REC", 70, x, 70, 15, 0, 0 , 0,1);
Draw("STR", "Zapotrzebowanie", "Verdana", 12,1,0,0,0,80,x+4,0);
Draw("STR",TNaglowek[0], "Verdana", 10,1,0,0,0,100,x+9,0);
Draw("STR", "Data", "Verdana", 10,1,0,0,0,71,x+15,0);
Draw("STR",TNaglowek[1], "Verdana", 10,1,0,0,0,90,x+19,0);
Draw("NRS", "Strona + | Strona +/ *", "Verdana", 9,0,0,0,0,90,x+26,0);
Draw("REC", 140, x, 60, 30, 0, 0 , 0,1);
Draw("STR", "", "Verdana", 8,0,0,0,0,141,x+1,0);
Draw("STR", "", "Verdana", 9,0,0,0,0,141,x+5,0);
// Each step moves x by the height of the box just drawn, so x goes 5, 35, 60, then 65.
x=x+30;
Draw("REC", 10, x, 190, 25, 0, 0 , 0,1);
Draw("STR", "Uwagi zapotrzebowanie", "Verdana", 8,0,0,0,0,11,x+1,0);
Draw("STR",TNaglowek[8], "Verdana", 10,0,0,0,0,15,x+5,0);
x=x+25;
Draw("REC", 10, x, 190, 10, 0, 0 , 0,1);
Draw("STR", "Materiał:", "Verdana", 10,1,0,0,0,100,x+3,0);
x=x+5;
LineMove(1, x);
DruP("p01", "Lp.", "Indeks", "Nazwa ", "J.M.", "Lokalizacja", "Ilość ", "Ilość ");
DruP("p02", "   ", "      ", "      ", "    ", "           ", "żądana", "wydana");
A18();
}
}
}

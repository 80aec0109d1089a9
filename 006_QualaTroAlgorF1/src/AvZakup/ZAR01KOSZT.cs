/*
 * A00 draws three fixed labels in black Verdana 11 at set coordinates and stores a number format
 * string in f.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvZakup {
	public class ZAR01KOSZT : AlgorBase {
		public void A00() {
			font = Tabl("Verdana", 11, 0);
			color = "0;0;0";
			colorR = "125;0;0";
			DrawString("Suma zaznaczonych: ", "font", color, 20, 190);
			DrawString("zł", "font", color, 340, 190);
			DrawString("%", "font", color, 340, 210);
			f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
		}
	}
}

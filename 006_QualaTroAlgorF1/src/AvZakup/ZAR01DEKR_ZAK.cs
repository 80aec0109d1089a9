/*
 * Refreshes the ZAR01DEKR_ZAK grid and counters, then draws fixed header and row-label text with
 * two fonts and four colors.
 */
namespace QualaTro.Algor.F1.AvZakup {
	public class ZAR01DEKR_ZAK : AlgorBase {
		
		public void A01()
		{
			this.GridRefresh("ZAR01DEKR_ZAK");
			this.RefreshCounters("ZAR01DEKR_ZAK");

			
			// The two fonts differ only in the third argument: 1 here, 0 below.
			this.font = (object)this.Tabl("Verdana", 9, 1);
			this.font1 = (object)this.Tabl("Verdana", 9, 0);
			
			this.color = (object)"0;0;0";
			this.color1 = (object)"0;64;128";
			this.color2 = (object)"0;128;0";
			this.color3 = (object)"128;0;0";
			
			// Fonts are passed by the names "font" and "font1", not by the field values.
			this.DrawString("Wn","font",this.color2,140,0);
			this.DrawString("Ma","font",this.color2,250,0);
			this.DrawString("Saldo","font",this.color2,350,0);
			
			// Row labels share x 10 and step down 18 units: 15, 33, 51.
			this.DrawString("PLN","font1",this.color2,10,15);
			this.DrawString("$$","font1",this.color2,10,33);
			this.DrawString("P/B","font1",this.color2,10,51);
			
			// The second header block, labelled Zaznaczone, uses color3 and runs from x 400 to
			// 700.
			this.DrawString("Zaznaczone:","font",this.color3,400,0);
			this.DrawString("Wn","font",this.color3,500,0);
			this.DrawString("Ma","font",this.color3,600,0);
			this.DrawString("Saldo","font",this.color3,700,0);
		}
	}
}

/*
 * Sets up this panel by firm code (size, hidden column), hides the export button outside the KR01
 * master panel, then draws a header rule and green labels.
 */
using QualaTro.Algor;
using QualaTro.Algor.F1;
namespace QualaTro.Algor.F1.AvKsiegowosc
	{
	public partial class KR01DEK : AlgorBase {

		private dynamic R4;
		private dynamic R5;

		public void A00() {

			if(idfirm=="WPK")
				{
				SetPanelSize(1000, 1000);
			}
			if(idfirm=="ALE" || idfirm=="CHM")
				{
				HideColumn("id_kontr_perso", true);
			}
			if(this.MasterPanelName()!="KR01")
				{
				HideButton("BKR01DEKXLS", true);
			}
			// The DrawString calls below refer to these fonts by the names "font" and "font1".
			font	= Tabl("Verdana", 9, 1); 
			font1	= Tabl("Verdana", 9, 0); 
			color  = "0;0;0";
			color1 = "0;64;128";
			color2 = "0;128;0";

			// Both ends use 86 as the second coordinate, so this draws a straight line from x 10
			// to 860.
			DrawLine(color, 1, 10, 86, 860, 86); 
			DrawString("Wn", "font", color2, 140, 0); 
			DrawString("Ma", "font", color2, 250, 0); 
			DrawString("Saldo", "font", color2, 350, 0); 
		

			// Row labels run down the left edge 18 units apart: 15, 33, 51.
			DrawString("PLN", "font1", color2, 10, 15); 
			DrawString("$$", "font1", color2, 10, 33); 
			DrawString("P/B", "font1", color2, 10, 51); 


			}

		}
	}

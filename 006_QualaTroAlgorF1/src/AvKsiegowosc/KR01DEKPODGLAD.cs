/*
 * A00 applies firm-specific panel tweaks, sets fonts and colors, and draws header labels and a
 * line; A01 refreshes the grid, then runs COMBOSUB.
 */
using System.Windows.Forms;
using QualaTro.Algor.F1;
namespace QualaTro.Algor.F1.AvKsiegowosc
{
	//публичный
	public class KR01DEKPODGLAD : AlgorBase
	{
		public void A00()
		{
			if (idfirm == "WPK") { SetPanelSize(1000, 1000); }
			if (idfirm == "ALE" || idfirm == "CHM") { HideColumn("id_kontr_perso", true); }
			font = Tabl("Verdana", 9, 1);
			font1 = Tabl("Verdana", 9, 0);
			color = "0;0;0";
			color1 = "0;64;128";
			color2 = "0;128;0";
			// The separator at y 86 sits below the left-column labels drawn at y 15, 33 and 51.
			DrawLine(color, 1, 10, 86, 860, 86);
			DrawString("Wn", "font", color2, 140, 0);
			DrawString("Ma", "font", color2, 250, 0);
			DrawString("Saldo", "font", color2, 350, 0);
			DrawString("PLN", "font1", color2, 10, 15);
			DrawString("$$", "font1", color2, 10, 33);
			DrawString("P/B", "font1", color2, 10, 51);
		}
		public void A01()
		{
			GridRefresh("KR01DEKPODGLAD");
			RunAlgor("COMBOSUB", 11);
		}
	}
}

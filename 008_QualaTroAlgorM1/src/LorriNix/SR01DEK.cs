using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.LorriNix
{
	/// <summary>
	/// Rysuje nagłówek kolumn Wn, Ma i Saldo oraz etykiety wierszy PLN, $$ i P/B.
	/// </summary>
	public class SR01DEK : AlgorBase
	{
		public void A00()
		{
			font = Tabl("Verdana", 9, 1);
			font1 = Tabl("Verdana", 9, 0);
			color = "0;0;0";
			color1 = "0;64;128";
			color2 = "0;128;0";

			DrawLine(color, 1, 10, 100, 850, 100);
			// Fonts are passed by field name as strings, so renaming font or font1 breaks these
			// calls.
			DrawString("Wn", "font", color2, 90, 10);
			DrawString("Ma", "font", color2, 200, 10);
			DrawString("Saldo", "font", color2, 300, 10);

			// Row labels sit 18 units apart, at 40, 58 and 76, all above the rule line drawn at
			// 100.
			DrawString("PLN", "font1", color2, 10, 40);
			DrawString("$$", "font1", color2, 10, 58);
			DrawString("P/B", "font1", color2, 10, 76);
		}
	}
}

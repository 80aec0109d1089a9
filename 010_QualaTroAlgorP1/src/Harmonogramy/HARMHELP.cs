/*
 * Draws a table of the ka_harmsla rows for the year given by the first four characters of combo.
 * A00 sizes the picture, writes the header and opens the query ordered by kodskl. A90 draws one
 * row from t at height y and moves y down. A91 resets x.
 */
namespace QualaTro.Algor.P1.Harmonogramy
{
	//*************************************************************************
	//********************  PLAN ZMIAN POZOSTALI v 3.1  ***********************
	//*************************************************************************
	public class HARMHELP : AlgorBase
	{
		public HARMHELP()
		{
		}
		//Algorytm odpalany raz przy na pocz¹tku wykonywania raportu
		public void A00()
		{
			HideButton("MASTERNEXT", true);
			HideButton("MASTERPREV", true);
			SqlSetCommand("SELECT count(*) FROM ka_harmsla WHERE rok::text=substring(:okr for 4)::text", 0);
			SqlAddParameterT<string>("okr", combo);
			SqlOpenQuery(0);
			dynamic[] row = ReadSelect(0);
			// Allows 14 units per row plus four rows for the header; for example, 30 rows give
			// 14*34 = 476.
			y = 14 * (row[0] + 4);
			SqlSetCommand("SELECT kodskl, zmiana, start_godz, start_min, praca_godz, praca_min, coalesce(nazskl,' '),noc_godz, noc_min FROM ka_harmsla WHERE rok::text=substring(:okr for 4)::text ORDER BY kodskl ", 0);
			SqlAddParameterT<string>("okr", combo);
			SqlOpenQuery(0);
			// Small results are raised to 300, so 10 rows (196) still get a height of 300.
			y = (y < 300) ? 300 : y;
			PictureSize(500, ToInt(y));
			font=Tabl("Verdana", 9, 0);

			color="0;0;0";
			color1="128;48;16";
			color2="48;128;16";

			tekst=(ToString(row[0]) + " " + ToString(combo));
			DrawString(tekst, "font", color, 20, 10);
			tekst="Nr  Zmiana  Godzina    Godziny      W tym godz.     Opis";
			DrawString(tekst, "font", color, 20, 30);
			tekst="rozp.         razem          nocnych             ";
			DrawString(tekst, "font", color, 100, 50);
			DrawLine(color, 2, 10, 65, 400, 65);
			// Row drawing starts just below the separator line drawn at 65.
			y=70;

			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul, 90);
		} //A00

		public void A90()
		{
			// The header left color black, so the first row gets color1 and later rows alternate
			// with color2.
			color = (color==color1)? color2 : color1;
			DrawString(ToString(t[0]), "font", color, 40, y, 1);
			DrawString(ToString(t[1]), "font", color, 60, y);
			DrawString(Format(t[2], "##00"), "font", color, 130, y, 1);
			DrawString(Format(t[3], "####: 00"), "font", color, 150, y, 1);
			DrawString(Format(t[4], "##00"), "font", color, 190, y, 1);
			DrawString(Format(t[5], "##00"), "font", color, 210, y, 1);
			DrawString(Format(t[7], "##00"), "font", color, 280, y, 1);
			DrawString(Format(t[8], "##00"), "font", color, 300, y, 1);
			DrawString(t[6], "font", color, 320, y);
			// Each row advances 13 units, while the picture height in A00 allowed 14 per row.
			y = y + 13;
		} //A90

		//Algorytm odpalany raz na koncu wykonywania raportu
		public void A91()
		{
			x = 0;
		} //A91

	} //HARMHELP
}

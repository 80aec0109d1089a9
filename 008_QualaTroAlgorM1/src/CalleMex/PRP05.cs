/*
 * Fills in default parameter values and draws an explanatory legend on the form. A00 calls
 * Edytuj(true) first and then writes four named values: the year comes from the inherited field
 * rok, and the other three are fixed strings. A01 draws eighteen description lines in one font and
 * colour.
 */
using System.Runtime;

namespace QualaTro.Algor.M1.CalleMex
{
	public class PRP05 : AlgorBase
	{
		public void A00()
		{
			// Runs before the four SetValue calls, so whatever Edytuj(true) changes is already in
			// place when the defaults are written.
			Edytuj(true);
			// Only this value comes from inherited state; the other three are fixed strings.
			SetValue("rok_zlec", ToString(rok, null));
			SetValue("rejestr", "Wszystkie");
			SetValue("oferta", ToString("Nie", null));
			SetValue("zlecenie", ToString("Tak", null));
		}
		public void A01()
		{
			// This colour and the font below are set once and reused by all eighteen DrawString
			// calls.
			color = "0;0;0";
			font = Tabl("Verdana",9,0);
			// All lines start at x = 30. Within a group, y grows by 20, so 430 to 530 gives six
			// lines.
			this.DrawString("'Kraty - oczko' analiza krat, grupowanie po wielkości oczka.", font, color, 30, 430);
			this.DrawString("'Kraty - płaskownik' analiza krat, grupowaine po wielkości płaskownika nośnego.", font, color, 30, 450);
			this.DrawString("'Kraty - wielkość' analiza krat, grupowanie po powierzchni.", font, color, 30, 470);
			this.DrawString("'Kraty - nośny' analiza krat, grupowanie po długości nośnego.", font, color, 30, 490);
			this.DrawString("'Kraty - ilość' analiza krat, ilość wyprodukowanych [m2] i [kg].", font, color, 30, 510);
			this.DrawString("'Kraty - wg. klienta' analiza krat, grupowanie po kontrehencie.", font, color, 30, 530);
			// A step of 30 (530 to 560) leaves a visible gap before the second group of six.
			this.DrawString("'Stopnie - oczko' analiza stopni, grupowanie po wielkości oczka.", font, color, 30, 560);
			this.DrawString("'Stopnie - płaskownik' analiza stopni, grupowanie po wielkości płaskownika nośnego.", font, color, 30, 580);
			this.DrawString("'Stopnie - długośc' analiza stopni, grupowanie po długości stopnia.", font, color, 30, 600);
			this.DrawString("'Stopnie - szerokość' analiza stopni, grupowanie po szerokści stopnia.", font, color, 30, 620);
			this.DrawString("'Stopnie - ilość' analiza stopni, ilość wyprodukowanych [m2] i [kg].", font, color, 30, 640);
			this.DrawString("'Stopnie - wg. klienta' analiza stopni, grupowanie po kontrehencie.", font, color, 30, 660);
			// The final six lines run from 690 to 790, again after a gap of 30.
			this.DrawString("'Średnia cena krat' analiza krat, grupowanie po wielkości oczka, rodzaju płaskownika nośnego, typie N.", font, color, 30, 690);
			this.DrawString("'Srednia cena stopni' analiza stopni, grupowanie po wielkosci oczka, nośnym, typie N, długości, szerokości.", font, color, 30, 710);
			this.DrawString("'Łączna wartość' analiza zleceń, .", font, color, 30, 730);
			this.DrawString("'Zużycie materiałów wg. RW' analiza zleceń,.", font, color, 30, 750);
			this.DrawString("'Ilość wycięć',", font, color, 30, 770);
			this.DrawString("'Ilość dodatków', lista użytych dodatków.", font, color, 30, 790);
		}
	}
}

/*
 * Sets fonts, colors and number masks on the base, then draws a zero-filled table of order values
 * with its captions. There are four columns, for the item, before discount, after discount and the
 * whole order. Each column has a quantity row and net, VAT and gross rows. The assignments come
 * before the drawing calls, which read base.color and the masks.
 */
namespace QualaTro.Algor.M1.AvZamowienia
{
	public partial class OR02SPEC : AlgorBase
	{
		public void A93()
		{
			base.RefreshPcBox();
			base.font = base.Tabl((object)"Verdana", (object)9, (object)0);
			base.font1 = base.Tabl((object)"Verdana", (object)11, (object)0);
			base.font2 = base.Tabl((object)"Verdana", (object)10, (object)0);
			// Colors are semicolon-separated triples of 0–255 values; color_red is "255;0;0".
			base.color0 = (object)"64;0;64";
			base.color1 = (object)"0;32;128";
			base.color2 = (object)"48;128;16";
			base.color3 = (object)"0;0;0";
			base.color_red = (object)"255;0;0";
			base.color_blue = (object)"0;0;255";
			// Values are drawn in color0, the same color as the captions.
			base.color = base.color0;
			// The mask has three sections: positive, negative and zero. Formatting 0.0 uses the
			// zero section and gives "0.0000".
			base.maska = (object)"####### ### ##0.0000;-####### ### ##0.0000;0.0000";
			base.maska2 = (object)"####### ### ##0.00;-####### ### ##0.00;0.00";
			// The quantity row at y 155 uses four decimals. The net, VAT and gross rows at
			// 170/185/200 use two decimals and start 16 units further left, for example at 184
			// instead of 200.
			DrawString(Format(0.0, base.maska), "font", base.color, 200, 155, 1);
			DrawString(Format(0.0, base.maska2), "font", base.color, 184, 170, 1);
			DrawString(Format(0.0, base.maska2), "font", base.color, 184, 185, 1);
			DrawString(Format(0.0, base.maska2), "font", base.color, 184, 200, 1);
			DrawString(Format(0.0, base.maska), "font", base.color, 500, 155, 1);
			DrawString(Format(0.0, base.maska2), "font", base.color, 484, 170, 1);
			DrawString(Format(0.0, base.maska2), "font", base.color, 484, 185, 1);
			DrawString(Format(0.0, base.maska2), "font", base.color, 484, 200, 1);
			DrawString(Format(0.0, base.maska), "font", base.color, 720, 155, 1);
			DrawString(Format(0.0, base.maska2), "font", base.color, 704, 170, 1);
			DrawString(Format(0.0, base.maska2), "font", base.color, 704, 185, 1);
			DrawString(Format(0.0, base.maska2), "font", base.color, 704, 200, 1);
			DrawString(Format(0.0, base.maska), "font", base.color, 950, 155, 1);
			DrawString(Format(0.0, base.maska2), "font", base.color, 934, 170, 1);
			DrawString(Format(0.0, base.maska2), "font", base.color, 934, 185, 1);
			DrawString(Format(0.0, base.maska2), "font", base.color, 934, 200, 1);
			// Column captions sit at y 135, above the value rows.
			DrawString("Wartość pozycji:", "font", base.color0, 100, 135);
			DrawString("Wartość przed rabatem:", "font", base.color0, 350, 135);
			DrawString("Wartość po rabacie:", "font", base.color0, 600, 135);
			DrawString("Wartość zamówienia:", "font", base.color0, 840, 135);
			// Row captions at x 10 share the y of their value rows.
			DrawString("Ilość:", "font", base.color0, 10, 155);
			DrawString("Netto:", "font", base.color0, 10, 170);
			DrawString("VAT:", "font", base.color0, 10, 185);
			DrawString("Brutto:", "font", base.color0, 10, 200);
		}
	}
}

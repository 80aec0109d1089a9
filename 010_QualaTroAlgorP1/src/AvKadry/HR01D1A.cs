/*
 * Draws the heading block of an employment-length table: column groups for previous, current and
 * total periods, year/month/day sub-headings, and row labels separated by horizontal rules.
 */
using QualaTro.Algor;
using P1 = QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.AvKadry
{
	public partial class HR01D1A : AlgorBase
	{
		public void A00() {
			idf = IdFirm();
			font = Tabl("Verdana",12,0);
			font1 = Tabl("Verdana",10,0);
			font2 = Tabl("Verdana",10,0);
			color = "0;0;0";
			color1 = "128;48;16";
			color2 = "48;128;16";
			x = 20;
			// With x = 20, y is 155, and each text row below sits 15 units lower than the one
			// before it (160, 175, 190…).
			y = 135 + x;
			// Rule at 160, the same height as the first heading row.
			DrawLine(color,1,10,140 + x,800,140 + x);
			DrawString($"Poprzednie ","font1",color,300,y+5,1);
			DrawString($"Obecny ","font1",color,520,y+5,1);
			DrawString($"Razem ","font1",color,770,y+5,1);
			DrawString($"Lat ","font1",color,220,y+20,1);
			DrawString($"Miesięcy ","font1",color,300,y+20,1);
			DrawString($"Dni","font1",color,350,y+20,1);
			DrawString($"Lat ","font1",color,440,y+20,1);
			DrawString($"Miesięcy ","font1",color,520,y+20,1);
			DrawString($"Dni","font1",color,570,y+20,1);
			DrawString($"Lat ","font1",color,690,y+20,1);
			DrawString($"Miesięcy ","font1",color,770,y+20,1);
			DrawString($"Dni","font1",color,820,y+20,1);
			DrawString($"Ogółem zatrudnienie: ","font1",color,170,y+35,1);
			// Rule at y+50 (205), separating the overall-employment row from the rows beneath it.
			DrawLine(color,1,160,y+35+15,820,y+35+15);
			DrawString($"Wliczane do stażu: ","font1",color,170,y+50,1);
			DrawString($"Wliczane do odprawy: ","font1",color,170,y+65,1);
			DrawLine(color,1,160,y+65+15,820,y+65+15);
			DrawString($"Wliczane do nagrody: ","font1",color,170,y+80,1);
		}
	}
}

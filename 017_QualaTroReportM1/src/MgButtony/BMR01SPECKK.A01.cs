/*
 * Draws il copies of the label in row t on a grid of cells 70 wide and h high, three cells per
 * row, with a new page and a reset to the top-left corner whenever the running count i reaches a
 * multiple of 18; each label gets centred texts and, when t[1] is set, a barcode whose suffix is
 * read from the database.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgButtony
{
public partial class BMR01SPECKK : ReportBase
{

public void A01()
{

for(int r = 1; r <= il; r++)
	{
		i = i + 1;
		base.y1 = base.y;
		base.x1 = base.x;
	Draw("LIN", 0 + x, h + y, 70 + x, h + y, 0, 0, 0, 1); 	Draw("LIN", x + 70, 0 + y, x + 70, h + y, 0, 0, 0, 1);
		y1 = y1 + 5;
		// Centres text in the 70-wide cell: x plus 35 minus half the text width.
		x1 = x + (35 - ToInt(LengthText(Replace(t[2], "TJK", ""), "Verdana", 12, 1) / 2));
			Draw("STR", Replace(t[2], "TJK", ""), "Verdana", 12, 1, 0,0,0,x1,y1,0); 
		y1 = y1 + 5;
		x1 = x + (35 - ToInt(LengthText(Replace(t[3], "TJK", "*"), "Verdana", 10, 1) / 2));
			Draw("STR", Replace(t[3], "TJK", "*"), "Verdana", 10, 1, 0,0,0,x1,y1,0); 
		SqlSetCommand(" SELECT kraty.kk_ce(:_id_mg_velsavik_pozycje::bigint) ", 0); SqlAddParameterT<long>("_id_mg_velsavik_pozycje", t[0]); 
 
SqlOpenQuery(0);TK = (object[])ReadSelect(0);
y1 += 5;
x1 = x + 40;
if (!IsEmpty(t[1])) {
// The barcode value is t[1] followed by the first column that kraty.kk_ce returns for id t[0].
Draw("BAR", "0039", ToString(t[1]) + ToString(TK[0]), x + 10, y1, 50,25,0);
Draw("BOX", x + 10, y1+20,50,10,255,255,255);
x1 = x + (35 - ToInt(LengthText("( " + ToString(t[1]) + ToString(TK[0]) + " )", "Verdana", 10, 1) / 2));
Draw("STR", "( " + ToString(t[1]) + ToString(TK[0]) + " )", "Verdana", 10, 1, 0,0,0,x1, y1 + 22,0); 
}

		y1 += 27;
		x1 = x + (35 - ToInt(LengthText(t[4], "Verdana", 8, 1) / 2));
        
		Draw("STR", t[4], "Verdana", 8, 1, 0,0,0,x1,y1,0);
 
      
		// After every third label y moves down one cell; i=3 gives y+h and x=0, and i=4 gives
		// x=70.
		y = Mod(i,3)==0 ? y + h : y; 
		if(Mod(i,18)==0)
		{NowaStrona();x=0;y=0;}
	x = Mod(i,3)!=0 ? Mod(i,3) *70 : 0;
	}

	}

}
}

/*
 * Loads one contract row chosen by the "id" field, joined to its person, and draws it as text. The
 * nine insurance flags are drawn as T or N beside fixed labels at y 40, the person's name at y 10,
 * and a cost percentage only when one is stored. A01 only calls A03, which sets fonts and colours,
 * runs the parameterised query, then draws.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
	public class UMZLECKROPKI : AlgorBase
	{
			public void A01()
			{
				A03();
			}
// A03
			public void A03 ()
			{
				T = ReadField("id");
				font1 = Tabl("Courier New", 10, 0);
				font2 = Tabl("Courier New", 10, 1);
				color = "0;0;0";
				color1 = "0;0;50";
				color2 = "200;0;50";

				// Coalesce turns a null flag into false, so each of columns 0–8 always ends up as
				// T or N; proc_kuz in column 10 is left nullable.
				s1 = @" SELECT coalesce(emer_p,false), coalesce(emer_z,false), coalesce(rent_p,false),
            			coalesce(rent_z,false), coalesce(wypadz,false), coalesce(zdrow,false),
            			coalesce(chor_p,false), coalesce(fp,false), coalesce(fgsp,false),
            			p.nazwisko||' '||p.imie||' '||coalesce(p.imie2,''),proc_kuz
            			FROM ka_umowa u
            			JOIN ka_perso p ON u.id_ka_perso=p.id
            			WHERE u.id=:ddd
            		   ";
				SqlSetCommand(s1);
SqlAddParameterT<long>("ddd", T[0]);
				SqlOpenQuery(0);
				TId = ReadSelect(0);
				// Blanks are drawn at the percentage label and value positions before the result
				// is checked, so those spots stay blank when no row or no percentage exists.
				DrawString("     ", "font2", color2, 205, 40, 1);
				DrawString("                ", "font1", color1, 160, 40, 1);
				if (IsSelect)
				{
					DrawString(TId[9], "font2", color, 250, 10, 1);
					// False maps to "N" and any other value to "T".
					p1 = (TId[0] == false) ? "N" : "T";
					p2 = (TId[1] == false) ? "N" : "T";
					p3 = (TId[2] == false) ? "N" : "T";
					p4 = (TId[3] == false) ? "N" : "T";
					p5 = (TId[4] == false) ? "N" : "T";
					p6 = (TId[5] == false) ? "N" : "T";
					p7 = (TId[6] == false) ? "N" : "T";
					p8 = (TId[7] == false) ? "N" : "T";
					p9 = (TId[8] == false) ? "N" : "T";
					DrawString(p1, "font2", color2, 265, 40, 1);
					DrawString(p2, "font2", color2, 325, 40, 1);
					DrawString(p3, "font2", color2, 385, 40, 1);
					DrawString(p4, "font2", color2, 445, 40, 1);
					DrawString(p5, "font2", color2, 505, 40, 1);
					DrawString(p6, "font2", color2, 565, 40, 1);
					DrawString(p7, "font2", color2, 625, 40, 1);
					DrawString(p8, "font2", color2, 685, 40, 1);
					DrawString(p9, "font2", color2, 765, 40, 1);
					if (!IsEmpty(TId[10]))
					{
						DrawString("Procent kosztów:", "font1", color1, 160, 40, 1);
						DrawString(ToString(TId[10]), "font2", color2, 205, 40, 1);
					}
				}
				// Labels are drawn even when no row matched; each sits mostly 15 px left of its
				// value, e.g. "E P:" at 250 and its letter at 265.
				DrawString("E P:", "font1", color, 250, 40, 1);
				DrawString("E F:", "font1", color, 310, 40, 1);
				DrawString("R P:", "font1", color, 370, 40, 1);
				DrawString("R F:", "font1", color, 430, 40, 1);
				DrawString("W:", "font1", color, 490, 40, 1);
				DrawString("KCH:", "font1", color, 550, 40, 1);
				DrawString("CH:", "font1", color, 610, 40, 1);
				DrawString("FP:", "font1", color, 670, 40, 1);
				DrawString("FGŚP:", "font1", color, 730, 40, 1);
				}
	}
}

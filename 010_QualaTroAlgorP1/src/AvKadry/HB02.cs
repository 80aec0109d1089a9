/*
 * Prints a card: green labels at x 30, and beside them in blue at x 130 a person's first name,
 * surname, contract start date and brigade, rows 20 units apart.
 */
using QualaTro.Algor;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace QualaTro.Algor.P1.AvKadry
{
	public class HB02 : AlgorBase
	{
		public void A00 ()
		{
			A03 ();
		}

 		public void A03 ()
		{/// Wydruk karty //// 
			font1 = Tabl(new dynamic[]{"Courier New",10,1 });
			color = "0;125;0";
			color1 = "0;0;125";
			// An empty contract or brigade id skips its query, so only that label is printed.
			T = ReadField(new []{"id_ka_umowy","id_ka_brygady" });
 			if(!IsEmpty(T[0]))
			{ 
				s0 = @"
            		SELECT
            			nazwisko,
            			imie,
            			to_char(d_start,'YYYY-MM-DD')
            		FROM ka_perso p
                 	JOIN ka_umowy u ON p.id=u.id_ka_perso
            		WHERE u.id=:_id_ka_umowy::int8
            	" ;
				SqlSetCommand(s0);
				SqlAddParameter("_id_ka_umowy",T[0]);
				SqlOpenQuery(0);
				TG = ReadSelect(0);
				// Select index 1 is the first name, so it sits on the y 10 row; the surname, index
				// 0, goes at y 30.
				DrawString (TG[1],"font1",color1,130,10);
				DrawString (TG[0],"font1",color1,130,30);
				DrawString (TG[2] + " ","font1",color1,130,50);  /// data rozpoczęcia umowy ///
			}
			if(!IsEmpty(T[1]))
			{ 
				// Symbol and description are joined into one column, so TB[0] holds the whole
				// line.
				SqlSetCommand(" SELECT symbol||'   '||opis as k FROM ka_brygady WHERE id=:_id_ka_brygady::int8 ", 0);
				SqlAddParameter("_id_ka_brygady",T[1]);				
				SqlOpenQuery(1);
				TB = ReadSelect(1);
				DrawString (TB[0],"font1",color1,130,70);
			}
			
			DrawString ("Imie:","font1",color,30,10);
			DrawString ("Nazwisko:","font1",color,30,30);
			DrawString ("Data umowy","font1",color,30,50);
			DrawString ("Brygada","font1",color,30,70);
		}
	}
}

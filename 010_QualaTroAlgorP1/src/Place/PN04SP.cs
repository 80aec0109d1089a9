/*
 * Draws a gross-to-net pay breakdown for contracts onto a 390 by 275 picture. A01 reads two values
 * from the master record and runs one aggregate query over the matching pl_bparch rows. It then
 * draws each result as a lettered row showing the amount and a caption that relates it to earlier
 * rows. If either value is empty, only the framed background is drawn; if the query's last column
 * is empty, only the title is added.
 */
using System.Linq;
using Microsoft.CSharp;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
	public class PN04SP : AlgorBase
	{
		public void A01 ()
		{
			MyPictureBox ();
			// The 390 by 275 background and border match the layout, and every text position below
			// assumes this size.
			GradRectangle ("220;220;220", "220;220;220", 0, 0, 390, 275, 0, 0);
			DrawRectangle ("0;0;160", 1, 0, 0, 390, 275);

			// These inherited fields are read by DrawString through the names passed to it, such
			// as "font1" and "font3". Here only font1, font3, color3 and color4 are used.
			font = Tabl ("Verdana", 9, 0);
			font1 = Tabl ("Verdana", 10, 0);
			font2 = Tabl ("Verdana", 10, 0);
			font3 = Tabl ("Verdana", 12, 1);
			color = "64;0;64";
			color1 = "0;32;128";
			color2 = "48;128;16";
			color3 = "125;0;125";
			color4 = "0;0;125";
			// t[0] keys the query through _id_pl_bpeditb, and both entries must be non-empty
			// before anything else is drawn.
			t = ReadFieldMaster ("id", "id_pl_listy");
			if ( !( IsEmpty ( t [ 0 ] ) ) ) {
				if ( !( IsEmpty ( t [ 1 ] ) ) ) {
					// The outer select puts two derived columns first, which shifts every index.
					// D[0] and D[1] sum elements 1, 3 and 5 of the zus arrays (the SQL arrays are
					// 1-based), D[2] is wynagr, D[3] and D[4] are the arrays, D[5] to D[14] follow
					// the inner order, and D[15] to D[17] are the last three unnamed columns.
					s1 = @"
            
            select
            	zus_kwot[1]+zus_kwot[3]+zus_kwot[5] as zus_kwota,
            	zus_proc[1]+zus_proc[3]+zus_proc[5] as zus_proc,
            	*
            from (
                select
            
            	         coalesce(sum(wynagr),0)  as wynagr,
                          place.array_sum(zus_kwot)  as zus_kwot,
            	         place.array_sum(zus_proc)   as zus_proc,
                          coalesce(min(kch_podst),0) as kch_podst,
                          coalesce(max(kch_proc1),0)  as kch_proc1,
                          coalesce(sum(kch_kwot1),0) as kch_kwot1,
                          coalesce(sum(koszty_mc),0) as koszty_mc,
                          coalesce(min(dochod_mc),0)  as pd_podst,
                          coalesce(sum(pd_nal),0) as pd_nal,
                          coalesce(sum(pd_us),0) as pd_us,
            	         coalesce(sum(kch_kwot2),0) as kch_kwot2,
            			coalesce(max(kch_proc2),0)  as kch_proc2,
            	          sum(coalesce(p_kasa,0)+coalesce(p_ror1,0)+coalesce(p_ror2,0)) as p_razem,
            		     coalesce(max(pd_proc),0),
            			coalesce(max(zus_kwot[12]),0),
            			coalesce(max(id),0)
            
                   from pl_bparch
                   where id_pl_bpeditb=:_id_pl_bpeditb
            
             ) s
            
            ";
					SqlSetCommand ( s1 );
					SqlAddParameter ( "_id_pl_bpeditb", t [ 0 ] );
					SqlAddParameter ( "idlist", t [ 1 ] );
					SqlOpenQuery();
					D = ReadSelect ();
					// D[17] is the coalesced highest id, so it is 0 when no rows match. Whether
					// that counts as empty is decided by IsEmpty.
					if ( IsEmpty ( D [ 17 ] ) ) {
						DrawString ( "Kalkulator umów - z brutta", "font3", color3, 80, 5 );
						return;
					}
					DrawString ( "Kalkulator umów - z brutta", "font3", color3, 80, 5 );
					// Each row puts its label at x 20, its formatted amount against x 250, and its
					// formula caption at x 280. Rows step down by 20 from y 40 to y 220.
					DrawString ( "A. Brutto ", "font1", color4, 20, 40 );
					DrawString ( Format ( D [ 2 ], "###### ### ### ##0.00" ), "font1", color4, 250, 40, 1 );
					DrawString ( "B. ZUS Zleceniobiorcy", "font1", color4, 20, 60 );
					DrawString ( Format ( D [ 0 ], "###### ### ### ##0.00" ), "font1", color4, 250, 60, 1 );
					// Caption percentages come straight from D[1], D[6], D[16], D[15] and D[13]
					// and are not recomputed here.
					DrawString ( "A * " + ToString ( D [ 1 ] ) + "  %", "font1", color4, 280, 60 );
					DrawString ( " C. Podstawa KCH ", "font1", color4, 20, 80 );
					DrawString ( Format ( D [ 5 ], "###### ### ### ##0.00" ), "font1", color4, 250, 80, 1 );
					DrawString ( "A -  B", "font1", color4, 280, 80 );
					DrawString ( " D. KCH ", "font1", color4, 20, 100 );
					DrawString ( Format ( D [ 7 ], "###### ### ### ##0.00" ), "font1", color4, 250, 100, 1 );
					DrawString ( "C * " + ToString ( D [ 6 ] ) + " %", "font1", color4, 280, 100 );
					DrawString ( " E. Koszty uzyskania", "font1", color4, 20, 120 );
					DrawString ( Format ( D [ 8 ], "###### ### ### ##0.00" ), "font1", color4, 250, 120, 1 );
					DrawString ( "C * " + ToString ( D [ 16 ] ) + " %", "font1", color4, 280, 120 );
					DrawString ( " F. Podstawa PD", "font1", color4, 20, 140 );
					DrawString ( Format ( D [ 9 ], "###### ### ### ##0.00" ), "font1", color4, 250, 140, 1 );
					DrawString ( "C - E ", "font1", color4, 280, 140 );
					DrawString ( "G. PD Należny", "font1", color4, 20, 160 );
					DrawString ( Format ( D [ 10 ], "###### ### ### ##0.00" ), "font1", color4, 250, 160, 1 );
					DrawString ( "F * " + ToString ( D [ 15 ] ) + " %", "font1", color4, 280, 160 );
					DrawString ( "H. PD US", "font1", color4, 20, 180 );
					DrawString ( Format ( D [ 11 ], "###### ### ### ##0.00" ), "font1", color4, 250, 180, 1 );
					DrawString ( "G - D ", "font1", color4, 280, 180 );
					DrawString ( "I. KCH II", "font1", color4, 20, 200 );
					DrawString ( Format ( D [ 12 ], "###### ### ### ##0.00" ), "font1", color4, 250, 200, 1 );
					DrawString ( "C * " + ToString ( D [ 13 ] ) + " %", "font1", color4, 280, 200 );
					DrawString ( "J. Netto", "font1", color4, 20, 220 );
					DrawString ( Format ( D [ 14 ], "###### ### ### ##0.00" ), "font1", color4, 250, 220, 1 );
					// D[14] is the summed p_kasa, p_ror1 and p_ror2 payouts. The caption is only
					// text and is not checked against the other rows.
					DrawString ( "C - H - D - I ", "font1", color4, 280, 220 );
				}
			}
		}

	}
}

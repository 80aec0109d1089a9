/*
 * Draws the page header of a grate order delivery document. When naglowek1 is set, it reads order,
 * customer and shipping data for the order id in t[0]. Then, depending on nagl1, nagl2 and nagl3,
 * it draws frames, the title with number and date, and the customer, shipping-address and contact
 * blocks, moving the vertical cursor y down after each. It ends the header with two table heading
 * rows, and calls A41 when naglowek2 is set.
 */
using System.Linq;

namespace QualaTro.Report.M1.KratyWysylki
{
	public partial class BPRR06KSPECDRUK4 : QualaTro.Algor.ReportBase
	{

		public void A91()
		{
		if(naglowek1)
			{
			// Columns by index: 0 order number joined from number, sub-number, register and year;
			// 1 customer name; 2 customer address; 3 external order number; 4 project; 5 shipping
			// address, adding the town only when it differs case-insensitively from the post
			// office; 6 transport person; 7 telephone; 8 drawing number.
			s0=@" select (z.nr_zlec::text ||'/'::text)||z.nr_podzlec::text||'/'||rejestr||'/'||z.rok_kal as zlecenie,
            		           coalesce(kon.nazwa1,'')||' '||coalesce(kon.nazwa2,'') as kontr_nazwa,
                    	       coalesce(kon.miejsce,'')||' '||coalesce(kon.kod,'')||' '||coalesce(kon.ulica,'') as kontr_adres,
            		           nr_zlec_obcy,
            		           coalesce(projekt||' ','')||coalesce(projekt_opis,''),
            		           coalesce(z.kod,'')||' '||coalesce(z.poczta,'')||case when upper(coalesce(z.poczta,''))<>upper(z.miejsce) then ' '||coalesce(z.miejsce,'') else '' end||' '||coalesce(z.ulica,'') as adr_wysylki,
            		           transport_osoba,
            		           transport_telefon,
            		           nr_rysunku
            	        from kraty.kr_zlec  z
            	        join kraty.kr_rejestry_zlec o on o.id = z.id_kr_rejestry_zlec
            	        join kontr_perso    k_p on k_p.id = z.id_kontr_perso and k_p.kp::text = z.zlepr
            	        join kontr          kon on kon.id = k_p.id_kontr and k_p.kp::text = 'K'::text
            	        where z.id = :_id_kr_zlec";
			this.SqlSetCommand(s0);
			this.SqlAddParameterT<long>("_id_kr_zlec", t[0]);
			this.SqlOpenQuery(2,null);
			TKlient = this.ReadSelect(2);
			// With no row, eight placeholders keep the indexed reads below supplied with text.
			if( !IsSelect ) TKlient = Tabl("XXX","XXX","XXX","XXX","XXX","XXX","XXX","XXX");
			if(ToBool(nagl1))
				{
				// The full header starts under a bar at 6 and leaves the cursor at 27 after
				// NAGLOWEKKRA; without it the cursor starts at 5.
				y=6; // PRZERWA;
				this.Draw("REC",5,y,198,1,0,0,0,1);
				y=y+1; // INKR;
				this.RunAlgor("NAGLOWEKKRA",0);
				y=27; // GOTO;
				}
			else
				{
				y=5; // GOTO;
				}

			if(ToBool(nagl2))
				{
				this.Draw("REC",5,y,198,1,0,0,0,1);
				y=y+1; // INKR;
				this.Draw("REC",5,y,198,10,0,0,0,1);
				this.Draw("STR",DTVRead("LANG2","t_dowod_dostawy",3),"Verdana",11,1,0,0,0,10,y+2,0);
				this.Draw("STR",t[5],"Verdana",9,0,0,0,0,105,y+2,0,1);
				this.Draw("STR",DTVRead("LANG2","t_dnia",3),"Verdana",11,1,0,0,0,165,y+2,0,1);
				this.Draw("STR",t[6],"Verdana",9,0,0,0,0,200,y+2,0,1);
				y=y+10; // INKR;
				this.Draw("REC",5,y,198,1,0,0,0,1);
				y=y+1; // INKR;
				}
			if(ToBool(nagl3))
				{
				this.Draw("REC",5,y,198,12,0,0,0,1);
				this.Draw("STR",DTVRead("LANG2","t_zamawiajacy",3),"Verdana",9,1,0,0,0,8,y+2,0);
				this.Draw("LIN",57,y,57,y+12,0,0,0,1);
				this.Draw("STR",TKlient[1],"Verdana",9,0,0,0,0,60,y+2,0);
				this.Draw("STR",TKlient[2],"Verdana",9,0,0,0,0,60,y+7,0);
				y=y+12; // INKR;
				if(TKlient[5]!=" ")
					{
					y1=y;
					this.Draw("STR",DTVRead("LANG2","t_adres_wysylkowy",3),"Verdana",9,1,0,0,0,8,y+1,0);
					this.DrawY("STR",TKlient[5],"Verdana",9,0,0,0,0,86,y+1,0,0,0,150);
					// The frame height follows the wrapped address height read from yDraw, plus 2,
					// so yDraw 10 gives a frame 12 high; 0 falls back to 6.
					y2=(yDraw==0)?6:yDraw+2;
					this.Draw("REC",5,y1,198,y2,0,0,0,1);
					this.Draw("LIN",82,y1,82,y1+y2,0,0,0,1);
					y=y1+y2;
					}
				// The contact row appears if either the person or the phone is present; the phone
				// column appears only with a phone.
				if( !IsEmpty(TKlient[6]) || !IsEmpty(TKlient[7]) )
					{
					this.Draw("REC",5,y,198,6,0,0,0,1);
					this.Draw("LIN",47,y,47,y+6,0,0,0,1);
					this.Draw("STR",DTVRead("LANG2","t_kontakt",3),"Verdana",9,1,0,0,0,8,y+1,0);
					this.Draw("STR",TKlient[6],"Verdana",9,0,0,0,0,50,y+1,0);
					if( !IsEmpty(TKlient[7]) )
						{
						this.Draw("LIN",127,y,127,y+6,0,0,0,1);
						this.Draw("LIN",160,y,160,y+6,0,0,0,1);
						this.Draw("STR",DTVRead("LANG2","t_telefon",3),"Verdana",9,1,0,0,0,129,y+1,0);
						this.Draw("STR",TKlient[7],"Verdana",9,0,0,0,0,200,y+1,0,1);
						}
					y=y+6; // INKR;
					}
				this.Draw("REC",5,y,198,1,0,0,0,1);
				}
			// Passes the final cursor so table rows begin below the header.
			this.LineMove(1,y);
			// Each of the five heading cells gets the same light grey colour.
			p21C=Tabl("240;240;240","240;240;240","240;240;240","240;240;240","240;240;240");
			p22C=Tabl("240;240;240","240;240;240","240;240;240","240;240;240","240;240;240");
			this.DruP("p21",DTVRead("LANG2","t_lp_1",3),DTVRead("LANG2","t_asortyment_1",3),DTVRead("LANG2","t_ilosc_1",3),DTVRead("LANG2","t_masa_netto_1",3),DTVRead("LANG2","t_masa_brutto_1",3));
			this.DruP("p22",DTVRead("LANG2","t_lp_2",3),DTVRead("LANG2","t_asortyment_2",3),DTVRead("LANG2","t_ilosc_2",3),DTVRead("LANG2","t_masa_netto_2",3),DTVRead("LANG2","t_masa_brutto_2",3));
			}

		if(naglowek2)
			A41();
		}
	}
}

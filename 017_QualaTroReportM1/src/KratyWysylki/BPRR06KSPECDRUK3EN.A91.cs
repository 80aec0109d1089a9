/*
 * Draws the English header of a delivery receipt for one grid order. It loads that order's
 * customer, shipping-address and contact data by the id in t[0], and then draws the company
 * banner, the values from t[5] and t[6], an optional colli box from t[8], the customer,
 * destination and contact lines, and the goods table header. The running vertical position x ties
 * these blocks together, so the height of each block moves everything below it.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK3EN : ReportBase
    {
        public void A91()
		{
			// The shipping address is the postcode and post town, then the place only when it
			// differs from the post town ignoring case, then the street. For example, postcode
			// 00-000, post town Town, place Village and street Street 1 give "00-000 Town Village,
			// Street 1". A row comes back only when the order's zlepr equals 'K'.
			s0=@"
               select (z.nr_zlec::text ||'/'::text)||z.nr_podzlec::text||'/'||rejestr||'/'||z.rok_kal as zlecenie,
            		coalesce(kon.nazwa1,'')||' '||coalesce(kon.nazwa2,'') as kontr_nazwa,
                    	coalesce(kon.miejsce,'')||' '||coalesce(kon.kod,'')||' '||coalesce(kon.ulica,'') as kontr_adres,
            		nr_zlec_obcy,
            		coalesce(projekt||' ','')||coalesce(projekt_opis,''),
            		coalesce(z.kod,'')||' '||coalesce(z.poczta,z.miejsce,'')||case when upper(z.poczta)<>upper(z.miejsce) then ' '||coalesce(z.miejsce,'') else '' end||''||coalesce(', '||z.ulica,'') as adr_wysylki,
            		transport_osoba,
            		transport_telefon
            	from kraty.kr_zlec  z
            	join kraty.kr_rejestry_zlec o on o.id = z.id_kr_rejestry_zlec
            	join kontr_perso    k_p on k_p.id = z.id_kontr_perso and k_p.kp::text = z.zlepr
            	join kontr          kon on kon.id = k_p.id_kontr and k_p.kp::text = 'K'::text
            	where z.id = :_id_kr_zlec";
			SqlSetCommand(s0);
			SqlAddParameterT<long>("_id_kr_zlec",t[0]);
			SqlOpenQuery(2);
			TKlient=ReadSelect(2);
			// Without a row, the eight placeholders keep TKlient[1], [2] and [5] to [7], which are
			// read below, usable.
			if (IsSelect==false) 
			 TKlient=Tabl("XXX","XXX","XXX","XXX","XXX","XXX","XXX","XXX");
			Draw("EMF",6,8,30,18,"LogoEMF");
			Draw("REC",5,7,198,20,0,0,0,1);
			Draw("STR","FIRMA PRZYKŁADOWA Sp. z o.o.","Verdana",20,0,0,0,0,50,8,0);
			Draw("STR",@"Adres: ul.Przykładowa 1, 00-000 Miasto,tel.:+48 00 000 00 00 tel/fax:+48 00 000 00 01","Verdana",9,0,0,0,0,35,17,0);
			Draw("STR",@"Regon 000000000    KRS 0000000000    NIP 000-000-00-00    BDO 000000000","Verdana",9,0,0,0,0,45,21,0);
			Draw("NRS","Page + | Page +/ *","Verdana",8,0,0,0,0,181,22,0);
			Draw("REC",5,27,198,10,0,0,0,1);
			Draw("STR",@"Delivery receipt:                                                 Date:","Verdana",11,1,0,0,0,15,29,0);
			Draw("STR",t[5],"Verdana",9,0,0,0,0,60,29,0);
			Draw("STR",t[6],"Verdana",9,0,0,0,0,160,29,0);
			
			// The colli box takes 10 units, so the customer block then starts at 50 instead of 40.
			if (!IsEmpty(t[8]))
			{
			 Draw("REC",5,37,198,10,0,0,0,1);
			 Draw("STR","COLLI NO:                    ","Verdana",11,1,0,0,0,15,39,0);
			 Draw("STR",t[8],"Verdana",9,0,0,0,0,80,40,0);
			 x=50;
			}
			else x=40;
			Draw("STR","Customer:","Verdana",9,1,0,0,0,10,x,0);
			Draw("STR",TKlient[1],"Verdana",9,0,0,0,0,60,x,0);
			x+=5;
			Draw("STR",TKlient[2],"Verdana",9,0,0,0,0,60,x,0);
			x+=5;
			Draw("STR","Point of destination:","Verdana",9,1,0,0,0,10,x,0);
			// The destination is wrapped within a width of 150. x then advances by yDraw, or by 5
			// when yDraw is zero.
			DrawY("STR",TKlient[5],"Verdana",9,0,0,0,0,86,x,0,0,0,150);
			x+=yDraw==0?5:yDraw;
			Draw("STR","Contact:","Verdana",9,1,0,0,0,10,x,0);
			Draw("STR",TKlient[6],"Verdana",9,0,0,0,0,50,x,0);
			Draw("STR","Phone:","Verdana",9,1,0,0,0,130,x,0);
			Draw("STR",TKlient[7],"Verdana",9,0,0,0,0,155,x,0);
			x+=5;
			LineMove(1,x);
			DruP("p21","O.no","Description of goods","Quantity pcs","Netto weight [kg]","Gross weight [kg]");
			DruP("p22","    ","                    ","            ","                 ","                 ");
		}
	}
}

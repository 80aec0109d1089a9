/*
 * Draws a vehicle mileage summary panel, checks whether rows may be added, and computes each row's
 * value. A01 sets the fonts, colour and number mask that A03 reads, and draws the static labels.
 * A03 queries kilometre and value totals for the selected vehicle. A10 and A12 redraw those totals
 * through A03.
 */
using System.Linq;
using QualaTro.Algor;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Data.Common;
namespace QualaTro.Algor.M1.DalmeLor {
	public class PKPREJ5A : AlgorBase {
		public void A01() {		
			font = Tabl(new object[] {"Verdana",10,0x1});	
			font1 = Tabl(new object[] {"Verdana",11,0x0});	
			font2 = Tabl(new object[] {"Verdana",9,0x0});	
			color3 = "0;0;0";	
			maska = "####### ### ##0.00;-####### ### ##0.00;0.00";	
			DrawString("Liczba km        Wartość","font",color3,540,10);	
			DrawString("Do mc " + Miesiac((int)mc),"font",color3,370,35);	
			DrawString("Za mc " + Miesiac((int)mc),"font",color3,370,60);	
			DrawString("Razem narastająco","font",color3,370,85);
		}
		public void A03() {		
			T = ReadFieldPanel(new [] {"PKPREJ5","id"});	
			if (!IsEmpty(T[0])) {	
				_id_sam_pojazdy = T[0];	
				// Sums distance and value for month :mc and for earlier months of year :rok, and
				// adds the two for the running total. Because of the left join, a vehicle with no
				// routes still returns one row of zeros.
				s1 = @"
			
				select d_rok,d_mc,d_rok+ d_mc as d_nar,w_rok,w_mc,w_rok+w_mc as w_nar 
                            from (
			
					select
						sum(case when mc=:mc then odleglosc else 0 end) as d_mc,
						sum(case when mc<:mc then odleglosc else 0 end) as d_rok,
						sum(case when mc=:mc then wartosc else 0 end) as w_mc,
						sum(case when mc<:mc then wartosc else 0 end) as w_rok
					from sam_pojazdy
					left join sam_trasy  on sam_trasy.id_sam_pojazdy=sam_pojazdy.id and  rok=:rok and mc<=:mc
					where sam_pojazdy.id=:_id_p

				) f
			";	
				SqlSetCommand(s1);	
				SqlAddParameter("_id_p",_id_sam_pojazdy);	
				SqlOpenQuery();	
				TSum = ReadSelect();	
				// Columns are d_rok, d_mc, d_nar, w_rok, w_mc, w_nar: kilometres go at x 610 and
				// values at x 700, on the label rows at y 35, 60 and 85.
				DrawString(Format(TSum[0],maska),"font2",color3,610,35,1);	
				DrawString(Format(TSum[3],maska),"font2",color3,700,35,1);	
				DrawString(Format(TSum[1],maska),"font2",color3,610,60,1);	
				DrawString(Format(TSum[4],maska),"font2",color3,700,60,1);	
				DrawString(Format(TSum[2],maska),"font2",color3,610,85,1);	
				DrawString(Format(TSum[5],maska),"font2",color3,700,85,1);
			}
			else {	
				// With no vehicle selected, the same six cells show zero.
				DrawString(Format(0.0,maska),"font2",color3,610,35,1);	
				DrawString(Format(0.0,maska),"font2",color3,700,35,1);	
				DrawString(Format(0.0,maska),"font2",color3,610,60,1);	
				DrawString(Format(0.0,maska),"font2",color3,700,60,1);	
				DrawString(Format(0.0,maska),"font2",color3,610,85,1);	
				DrawString(Format(0.0,maska),"font2",color3,700,85,1);
			}
		}
		public void A04() {		
			T = ReadFieldMaster(new [] {"blokada"});	
			// Setting result to false stops adding a row for a blocked vehicle.
			if (T[0]) {	
				ShowM("Do samochodów nieużywanych nie można dodawać pozycji","SiT",0,2);	
				result = false;
			}
		}
		public void A09() {		
			T = ReadField(new [] {"odleglosc","stawka"});	
			// For example, 120 km at rate 0.8358 gives 100.296, saved as 100.30.
			SaveField("wartosc",Round(T[0]*T[1],2));
		}
		public void A10() {	
			A03();
		}
		public void A12() {	
			A03();
		}
	}
}

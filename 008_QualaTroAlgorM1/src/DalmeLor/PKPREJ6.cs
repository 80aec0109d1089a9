/*
 * Draws a net and VAT summary of one vehicle's costs for the vehicle selected in panel PKPREJ5.
 * The three rows show costs before the month, costs in the month and the running total. A01 sets
 * fonts, colour, number mask and labels, then calls A03, which queries the sums and draws them at
 * x 610 (net) and 700 (VAT). A10, A12 and A32 only redraw through A03.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.DalmeLor
{
	public class PKPREJ6: AlgorBase
	{
		#region ALGOR M1
		public void A01()
		{
			font = Tabl("Verdana", 10, 1); 
			font1 = Tabl("Verdana", 11, 0); 
			font2 = Tabl("Verdana", 9, 0); 
			color3 = "0;0;0"; 
			maska = "####### ### ##0.00;-####### ### ##0.00;0.00"; 
			DrawString("Netto            VAT", "font", color3, 570, 10); 
			DrawString("Do mc " + Miesiac(mc), "font", color3, 370, 35); 
			DrawString("Za mc " + Miesiac(mc), "font", color3, 370, 60); 
			DrawString("Razem narastająco", "font", color3, 370, 85); 
			A03();
		}
		/// <summary>
		/// Uses font2, color3 and maska set in A01.
		/// </summary>
		public void A03()
		{
			T = ReadFieldPanel("PKPREJ5", "id"); 
			if (!IsEmpty(T[0])) 
			{ 
				_id_sam_pojazdy = T[0]; 
				if (!IsEmpty(_id_sam_pojazdy)) 
				{ 
					// With mc 3, months 1–2 add into the *_rok columns, month 3 into *_mc, and
					// d_nar and w_nar add both.
					s1 = @"
            				select netto_rok,netto_mc,netto_rok+netto_mc as d_nar,vat_rok,vat_mc,vat_rok+vat_mc as w_nar 
                            from (
            					select
            						sum(case when mc=:mc then netto else 0 end) as netto_mc,
            						sum(case when mc<:mc then netto else 0 end) as netto_rok,
            						sum(case when mc=:mc then vat else 0 end) as vat_mc,
            						sum(case when mc<:mc then vat else 0 end) as vat_rok
            					from sam_pojazdy
            					left join sam_koszty  on sam_koszty.id_sam_pojazdy=sam_pojazdy.id and  rok=:rok and mc<=:mc
            					where sam_pojazdy.id=:_id_p
            
            				) f
            			"; 
					SqlSetCommand(s1); SqlAddParameter("_id_p", _id_sam_pojazdy); 
					SqlOpenQuery(); 
					// Result columns are read by position: 0–2 are net before, in and total; 3–5
					// are the same for VAT.
					TSum = ReadSelect(0); 
					DrawString(Format(TSum[0], maska), "font2", color3, 610, 35, 1); 
					DrawString(Format(TSum[3], maska), "font2", color3, 700, 35, 1); 
					DrawString(Format(TSum[1], maska), "font2", color3, 610, 60, 1); 
					DrawString(Format(TSum[4], maska), "font2", color3, 700, 60, 1); 
					DrawString(Format(TSum[2], maska), "font2", color3, 610, 85, 1); 
					DrawString(Format(TSum[5], maska), "font2", color3, 700, 85, 1); 
				} 
			} 
			else 
			{ 
				// With no id, zeros fill the same six cells.
				DrawString(Format(0.0, maska), "font2", color3, 610, 35, 1); 
				DrawString(Format(0.0, maska), "font2", color3, 700, 35, 1); 
				DrawString(Format(0.0, maska), "font2", color3, 610, 60, 1); 
				DrawString(Format(0.0, maska), "font2", color3, 700, 60, 1); 
				DrawString(Format(0.0, maska), "font2", color3, 610, 85, 1); 
				DrawString(Format(0.0, maska), "font2", color3, 700, 85, 1); 
			} 
		}
		public void A04()
		{
			T = ReadFieldMaster("blokada"); 
			// A set blokada flag cancels the addition through result.
			if (T[0]) 
			{ 
				ShowM("Do samochodów nieużywanych nie można dodawać pozycji", "SiT", 0, 2); 
				result = false; 
			} 
		}
		public void A10()
		{
			A03();
		}
		public void A12()
		{
			A03();
		}
		public void A32()
		{
			A03();
		}
		#endregion
	}
}

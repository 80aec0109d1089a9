/*
 * Recalculates one order line after an edit. It runs the pricing function zam.zam_wlasne_cena for
 * the line id, then, if cena0 or cena0w changed and the same id_mg_slin appears on several lines
 * of this order, offers to copy the new prices to them. It then computes the line's totals, stores
 * them under "Rpoz" keyed by line id, sums "Rpoz" into "Rzam", refreshes counters and calls A40.
 */
using System.Linq;
using System.Windows.Forms;


namespace QualaTro.Algor.M1.AvZamowienia
{
	public partial class OR01SPEC : AlgorBase
	{      
		public void A10()
		{
			TC=ReadField("id");
			SqlSetCommand("select zam.zam_wlasne_cena(null::bigint, :_id_mg_zam_poz::bigint )");
            SqlAddParameterT<long>("_id_mg_zam_poz",TC[0]);
	        SqlOpenQuery();
			ZZ=ReadSelect();
			if(!r)
			{
				dynamic stare=ReadFieldOld("cena0","cena0w");
				dynamic[] biezace=ReadField("cena0","cena0w","id_mg_slin","id_mg_zam_wlasne");
				// Equals on the dynamic values treats null on both sides as unchanged.
				if(!Equals(stare[0],biezace[0]) || !Equals(stare[1],biezace[1]))
				{
					SqlSetCommand("select count(*) from  mg_zam_wlasne_poz  where id_mg_zam_wlasne=:_id and id_mg_slin=:id_slin ");
					SqlAddParameterT<long>("_id",biezace[3]);
					SqlAddParameterT<long>("id_slin",biezace[2]);
					SqlOpenQuery();
					N=ReadSelect();
					// A count of 1 means only the edited line holds this item.
					if(N[0]>1)
					{
		                k=ShowM("Czy zmienić cenę na innych pozycjach zamówienia?","Komunikat",4,1);
						if(k==6)
						{
						// cena2 is cena0 minus pr_marzy percent, rounded to 2 places: cena0 100
						// with pr_marzy 20 gives 80.00; a null or zero pr_marzy keeps cena0. The
						// same applies to cena2w.
						s1=@"
							Update mg_zam_wlasne_poz set 
								cena0=:cena0::numeric,
								cena2=case when coalesce(pr_marzy,0)<>0 then
										Round(:cena0::numeric-:cena0::numeric*pr_marzy/100.00,2) else :cena0::numeric end,
								cena0w=:cena0w::numeric,	cena2w=case when coalesce(pr_marzy,0)<>0 then
										Round(:cena0w::numeric-:cena0w::numeric*pr_marzy/100.00,2) else :cena0w::numeric end

							where id_mg_zam_wlasne=:_id and id_mg_slin=:id_slin

						";
					   SqlSetCommand(s1);
		               SqlAddParameterT<decimal>("cena0",biezace[0]);
		               SqlAddParameterT<decimal>("cena0w",biezace[1]);
		               SqlAddParameterT<long>("_id",biezace[3]);
		               SqlAddParameterT<long>("id_slin",biezace[2]);
				       SqlOpenDml();
			           GridRefresh("OR01SPEC");
						}			
					}
				}
			}
		
			//Naliczenie sum
            if(TGr[0]>0)
            {
			Rpoz=ReadField("id","ilosc_przel","cena0w","cena2w","id_sl_vat");
            }
            else
			{
			Rpoz=ReadField("id","ilosc_przel","cena0","cena2","id_sl_vat");
			}
			DTVRemove("Rpoz",ToString(Rpoz[0]));
			Svat=GetDTP("sl_vat",Rpoz[4],"st_vat_n");
			Rpoz[1]=Coalesce(Rpoz[1],0);
			Rpoz[2]=Coalesce(Rpoz[2],0);
			Rpoz[3]=Coalesce(Rpoz[3],0);
			Svat[0]=Coalesce(Svat[0],0);
			// Slots: 0 quantity; 1–3 net, VAT and gross for the first price; 4–6 the same for the
			// second price.
			Tsum=Tabl(0,0,0,0,0,0,0);
			Tsum[0]=Rpoz[1];
            if(netto)
            {
			Tsum[1]=Round(Rpoz[1]*Rpoz[2],2);
			Tsum[2]=Round(Rpoz[1]*Rpoz[2]*Svat[0]/100,2);
			Tsum[3]=Tsum[1]+Tsum[2];
			Tsum[4]=Round(Rpoz[1]*Rpoz[3],2);
			Tsum[5]=Round(Rpoz[1]*Rpoz[3]*Svat[0]/100,2);
			Tsum[6]=Tsum[4]+Tsum[5];
            }
            else
            {
			Tsum[3]=Round(Rpoz[1]*Rpoz[2],2);
			// VAT is taken out of a gross amount: 2 × 61.50 at 23% gives 123.00 gross, VAT 123 ×
			// 0.23 / 1.23 = 23.00, net 100.00.
			Tsum[2]=Round(Rpoz[1]*Rpoz[2]*(10000*Svat[0]/100m/(1+Svat[0]/100m))/10000,2);
			Tsum[1]=Tsum[3]-Tsum[2];
			Tsum[6]=Round(Rpoz[1]*Rpoz[3],2);
			Tsum[5]=Round(Rpoz[1]*Rpoz[3]*(10000*Svat[0]/100m/(1+Svat[0]/100m))/10000,2);
			Tsum[4]=Tsum[6]-Tsum[5];
            }

			DTVAddTabl("Rpoz",ToString(Rpoz[0]),"Tsum");
            DTVSum("Rpoz","Rzam","zamowienie");            
            Tpoz=DTVTabl("Rpoz",ToString(Rpoz[0]));
		    Tzam=DTVTabl("Rzam","zamowienie");
			RefreshCounters("OR01");
			RefreshCounters("OR01SPEC");
			A40();
		}	  
  }
}

/*
 * Prints two blocks of quantity, net, VAT and gross figures for a stock document. The right block
 * totals all of the document's positions and the left block covers a single position. It reads two
 * ids, runs one aggregate query for each, and draws the formatted values at fixed coordinates.
 * Without a document id it draws zeros and stops.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
	public partial class MR01SPEC : AlgorBase {

		public void A03() {
			base.RefreshPcBox();
			// TGr[0] holds the document id and TGr[1] the position id; both are bound as long
			// parameters below.
			this.TGr = ReadField("id_mg_velsavik","id");
			if (IsEmpty(TGr[0])){
				#region Drukowanie zer
				// The zeros use whatever maska held before this call, because maska is only
				// reassigned further down.
				DrawString(Format(0.0,maska),"font",color,250,160,1);
				DrawString(Format(0.0,maska2),"font",color,234,175,1);
				DrawString(Format(0.0,maska2),"font",color,234,190,1);
				DrawString(Format(0.0,maska2),"font",color,234,205,1);
				DrawString(Format(0.0,maska),"font",color,650,160,1);
				DrawString(Format(0.0,maska2),"font",color,634,175,1);
				DrawString(Format(0.0,maska2),"font",color,634,190,1);
				DrawString(Format(0.0,maska2),"font",color,634,205,1);
				#endregion
				return;
			}
			
			// A document without a position id gets no output at all, not even zeros.
			if(IsEmpty(TGr[1])){
				return;
			}

			#region Tekst
			
			// Net rounds each line to 2 decimals before summing, so two lines of 0.333 give 0.66;
			// s2 rounds after summing and gives 0.67.
			s1=@"
            		SELECT
            			coalesce(round(sum(coalesce(ilosc,0.0)),4),0) as ilosc ,
            			coalesce(sum(round(coalesce(cena0,0.0) * coalesce(ilosc,0.0),2)),0) as netto,
            /* 13112012 marek poprawa z round(sum(coalesce(cena0,0.0) * coalesce(ilosc,0.0)),2) as netto niezgodnosc wydruku z wartościa i z netto_pz*/
            
            			coalesce(round(sum(coalesce(cena0,0.0) * coalesce(ilosc,0.0) * vat.st_vat_n/100.0),2),0) as vat
            
            		FROM mg_velsavik_pozycje poz
            		left JOIN sl_vat vat ON poz.id_sl_vat = vat.id
            		WHERE poz.id_mg_velsavik = :id_d
            	";
			
			SqlSetCommand(s1);
			SqlAddParameterT<long>("id_d",TGr[0]);
			
			#endregion
			base.SqlOpenQuery();
			TSum=ReadSelect(0);

			#region Tekst dla pozycji
			
			s2=@"
            		SELECT
            			coalesce(round(sum(coalesce(ilosc,0.0)),4),0) as ilosc ,
            			coalesce(round(sum(coalesce(cena0,0.0) * coalesce(ilosc,0.0)),2),0) as netto,
            			coalesce(round(sum(coalesce(cena0,0.0) * coalesce(ilosc,0.0) * vat.st_vat_n/100.0),2),0) as vat
            
            		FROM mg_velsavik_pozycje poz
            		LEFT JOIN sl_vat vat ON poz.id_sl_vat = vat.id
            		where poz.id = :iddd
            	";
			SqlSetCommand(s2);
			SqlAddParameterT<long>("iddd",TGr[1]);
				
			#endregion
			base.SqlOpenQuery();
			TSumP=ReadSelect(0);
			this.maska = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";
			#region Drukowanie do sum
			DrawString(Format(TSumP[0],maska),"font",color,250,160,1); //ilosc
			DrawString(Format(TSumP[1],maska2),"font",color,234,175,1); //netto
			DrawString(Format(TSumP[2],maska2),"font",color,234,190,1); //vat
			// Gross is computed here as net plus VAT and is not read from the query.
			DrawString(Format(TSumP[1]+TSumP[2],maska2),"font",color,234,205,1);//brutto
			#endregion
			//wyprintowanie sum
			DrawString(Format(TSum[0],maska),"font",color,650,160,1);
			DrawString(Format(TSum[1],maska2),"font",color,634,175,1);
			DrawString(Format(TSum[2],maska2),"font",color,634,190,1);
			DrawString(Format(TSum[1]+TSum[2],maska2),"font",color,634,205,1);
		}
	}
}

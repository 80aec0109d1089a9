using System.Linq;
using QualaTro.Algor;
using QualaTro.Report;
namespace QualaTro.Report.F1.KsDokKasowe
{
	/// <summary>Raport</summary>
    public partial class BKR04DRU1A: ReportBase
    {
		#region Druk podsumowania strony
		/// <summary>Druk sumy strony i sumy narastającej</summary>
		public void A92()
		{
			p=1;
			DruP("p08","","","","","","","Strona razem","",ts[0],ts[1]);
			// kon_rap is empty until the closing sort has run, so the end-of-report label appears
			// only on the last footer.
			DruP("p08",kon_rap,"","","","","","Narastająco razem","",tr[0],tr[1]);
			ts = Tabl(0.0M,0.0M);
		}
		#endregion
		#region Druk BKR04DRU1A - Wydruk redakcyjny dowodu kasowego
		/// <summary>Druk BKR04DRU1A - Wydruk redakcyjny dowodu kasowego</summary>
		public void A00()
		{
			// Algorytm sterujący drukiem 
			
			SqlSetCommand(" SELECT iksys.kasa_druk('ks_kasa'::text, :KR04.id::int8 ) "); SqlOpenDml();  
			// The balance is recomputed only after the print-data step above has run, so it
			// reflects the refreshed voucher rows.
			SqlSetCommand(" SELECT modulf1.saldo_rapkasa(rok,mc,ksiegi,rok_kal,mc_kal,id_sl_kasa) from ks_kasa where id=:KR04.id::int8 "); 
			SqlOpenDml();
			GridRefresh("KR04");
			
			ilosc_poz=0;
			ilosc_pow=0;
			x=0;
			sum=0;
			il_kp=0; // licznik KP w sortowaniach z rap_pre ks_kasa 
			il_kw=0; // licznik KW w sortowaniach z rap_pre ks_kasa 
			il_poz=0; // licznik rekordow w sortowaniach z rap_pre ks_kasa 
			
			pocz_rap="Początek raportu";
			kon_rap="";
			// Page totals are cleared here, and A92 clears them again after each page summary.
			ts=Tabl(0.0M,0.0M);
			tr=Tabl(0.0M,0.0M); 
			tobr=Tabl(0.0M,0.0M);
			
			raport="BKR04DRU1A";
			A90();
			#region Druk MT Files1.KR04 -> PozKsieg Header
			Header(raport,91);
			Footer(raport,92);
			#endregion
			
			pocz_rap="";
			TOrder=Tabl(0);
			TKumul=Tabl(0);
			// The closing sort is given empty order and accumulation tables.
			SqlSorti("t",TOrder,TKumul);
			kon_rap="Koniec raportu";
		}
		#endregion
	}
}

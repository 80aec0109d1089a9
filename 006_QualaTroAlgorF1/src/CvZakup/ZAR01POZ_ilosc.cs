/*
 * Stores ilosc, cena and id_sl_vat in A01 and rereads them in A03. When ilosc differs, A10 sends
 * them with the master's netto_brutto to a database function and saves its results.
 */
namespace QualaTro.Algor.F1.CvZakup {
#pragma warning disable 0219

public class ZAR01POZ_ilosc : AlgorBase {

//ZAR01POZ_ilosc_1
	public void A01() {
		T1=ReadField2("ilosc","cena","id_sl_vat");
	}

//ZAR01POZ_ilosc_3
	public void A03() {
		TN=ReadFieldMaster("netto_brutto");
		T2=ReadField2("ilosc","cena","id_sl_vat");
		// Only ilosc is compared, so a change to cena or id_sl_vat alone triggers no
		// recomputation.
		if(!Equals(T1[0],T2[0]))
			RunAlgor("ZAR01POZ_ilosc",10);

	}

//ZAR01POZ_ilosc_10
	public void A10() {
		// The fifth column, saved as f_vat, is the fourth array element minus the third.
		SqlSetCommand(
  " SELECT a[1],a[2],a[3],a[4],a[4]-a[3] "+
  " FROM (select iksys.faz_pozycje_licz(:ilosc::numeric,"+
             ":cena::numeric,:id_sl_vat::bigint,:netto_brutto::text)::numeric[] as a) a");
		SqlAddParameterT<decimal>("ilosc",T2[0]);
		SqlAddParameterT<decimal>("cena",T2[1]);
		SqlAddParameterT<long>("id_sl_vat",T2[2]);
		SqlAddParameterT<string>("netto_brutto",TN[0]);
		SqlOpenQuery(0);
		TD=ReadSelect(0);
		SaveField("cena_netto",TD[0],"cena_brutto",TD[1],"kwota_netto",TD[2],"kwota_brutto",TD[3],"f_vat",TD[4]);
	}

}

}

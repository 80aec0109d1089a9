#pragma warning disable 109, 114, 219, 429, 168, 162
namespace QualaTro.Algor.M1.LanraVan{
public  class PRS07KW_id_mg_slin_nosny : global::QualaTro.Algor.AlgorBase {


	public  void A03()
	{
	r = IsNewRecord();
	if  (r){
		T = (object[])ReadField("id_mg_slin_nosny","oczkoy","serratednosny","dlugl","rodzaj");
		T[4] = Coalesce(T[4], "");
		if  (!IsEmpty(T[0]))
			{
			if  (T[4]=="KW" || T[4]=="SW"){
				SqlSetCommand(" SELECT kraty.podpowiedz_laczacy(:id_nosny, :oczkoy, null, :serrn, :dlugl, false)");
				SqlAddParameter("id_nosny",T[0]);
				SqlAddParameterT<decimal>("oczkoy",T[1]);
				SqlAddParameterT<bool>("serrn",T[2]);
				SqlAddParameterT<decimal>("dlugl",T[3]);
				SqlOpenQuery();
				TLaczacy = (object[])ReadSelect();
				SaveField("id_mg_slin_laczacy",TLaczacy[0]);
				}
			}
		}
	}
}
}

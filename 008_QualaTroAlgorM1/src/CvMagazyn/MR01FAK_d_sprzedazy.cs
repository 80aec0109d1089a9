
/*
 * Copies the form's sale date into its VAT date when the linked mg_rejestry row, found by
 * id_mg_rejestry, has a VAT value of "3".
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
	public class MR01FAK_d_sprzedazy: AlgorBase
	{
		public void A03() {
	TGr = ReadField(new string[] { "d_dowodu", "term_p", "d_sprzedazy", "d_vat", "id_mg_rejestry" });
	SqlSetCommand(" SELECT d_dowodu, d_termin, d_sprzedazy, coalesce(d_vat,'') FROM mg_rejestry WHERE id = :_id ", 0);
	SqlAddParameterT<long>("_id", TGr[4]);	SqlOpenQuery(0, null);
		TD = ReadSelect(0); if (IsSelect) {
     		// TD[3] is the register's d_vat, with null turned into an empty string by coalesce.
     		if(TD[3]=="3")  {
		SaveField("d_vat", TGr[2]);	};
}
		}
		
	}
}

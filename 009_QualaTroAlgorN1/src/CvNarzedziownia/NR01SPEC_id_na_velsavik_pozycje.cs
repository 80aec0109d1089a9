/*
 * Validates and fills in a field that holds an id of a v_na_kpr row. A01 saves the field's
 * previous value, and A02 fails validation when opera is not "1" and the id is empty. When the id
 * has changed and insertKropki is off, A03 replaces an id with zero stan_d by an in-stock row of
 * the same id_na_slin and id_na_rejestry pair. It then copies that row's nazwa, id_na_jmiar,
 * id_na_slin and cena. A03 compares against TGrOld, which only A01 sets.
 */
using QualaTro.Algor;
namespace  QualaTro.Algor.N1.CvNarzedziownia
{
public class NR01SPEC_id_na_velsavik_pozycje : AlgorBase
{
	public void A01()
	{
		this.TGrOld = this.ReadField(new string[]{"id_na_velsavik_pozycje", });
	}

	public void A02()
	{
		this.TGr = this.ReadField(new string[]{"opera", "id_na_velsavik_pozycje", });
		// For example, opera "0" with an empty id fails, while opera "1" allows an empty id.
		if (this.TGr[0] != "1" && this.IsEmpty(this.TGr[1])) {
			this.result = false;
			this.OpenKropki();
		}
	}

	public void A03()
	{
		this.TGr = this.ReadField(new string[]{"id_na_velsavik_pozycje", });
		if (!this.insertKropki) {
			if (!Equals(this.TGr[0], this.TGrOld[0])) {
				this.SqlSetCommand("SELECT stan_d FROM v_na_kpr WHERE id=:id_kpr ", 0);
				this.SqlAddParameter("id_kpr", this.TGr[0]);
				this.SqlOpenQuery(0, null);
				this.TSt = this.ReadSelect(0);
				if (this.TSt[0] == 0) {
					// Takes the oldest row with positive stan_d, ordered by data and then id.
					this.s3 = ("\r\n            \t\t\t\t\tSELECT id \r\n                                FROM v_na_kpr \r\n                                WHERE stan_d > 0 AND  (id_na_slin,id_na_rejestry) = (SELECT id_na_slin,id_na_rejestry FROM v_na_kpr WHERE id =:id_kpr )\r\n            \t\t\t\t\tORDER BY data, id LIMIT 1\r\n            \t\t\t\t");
					this.SqlSetCommand(this.s3);
					this.SqlAddParameter("id_kpr", this.TGr[0]);
					this.SqlOpenQuery(0, null);
					this.TNKpr = this.ReadSelect(0);
					if (this.IsSelect) {
						this.TGr[0] = this.TNKpr[0];
						this.SaveField("id_na_velsavik_pozycje", this.TNKpr[0]);
					} else {
						// If no such row exists, the zero-stock id stays, a warning shows and the
						// cursor returns to the field.
						this.ShowM("Podany indeks ma zerowy stan!", "Narzędziownia", 0, 3);
						this.PanelSetCurrentCell("NR01SPEC", "id_na_velsavik_pozycje");
					}
				}
			}
		}
		// This lookup runs even when the id is unchanged, using the replaced id if one was found.
		this.SqlSetCommand(" SELECT nazwa, id_na_jmiar, id_na_slin, cena FROM v_na_kpr WHERE id = :idd ", 0);
		this.SqlAddParameterT<System.Int64>("idd", this.TGr[0]);
		this.SqlOpenQuery(0, null);
		this.TS = this.ReadSelect(0);
		if (this.IsSelect) {
			this.SaveField("nazwa", this.TS[0], "id_na_jmiar", this.TS[1], "id_na_slin", this.TS[2], "cena", this.TS[3]);
		}
	}
}
}

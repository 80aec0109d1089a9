/*
 * Copies the kr_zlec_dodatki row whose id is in field id_kr_zlec_dodatki into the matching fields
 * of the current record.
 */
namespace QualaTro.Algor.M1.LanraVan;
public class PRR06KSPECD_id_kr_zlec_dodatki : AlgorBase
{
	public void A03()
	{
		TGr = ReadField2("id_kr_zlec_dodatki");
		// Only a positive id runs the query; zero or less leaves the fields unchanged.
		if (TGr[0] > 0)
		{
			// cena_sprzedazy is returned only when the joined kr_zlec has no id_ks_waluta, or no
			// kr_zlec row matches.
			s1 = @" SELECT 	d.nazwa,
            				d.id_mg_jmiar,
            				d.id_sl_vat,
            				d.id_mg_magazyny,
            				d.ilosc,
            				d.cena0,
            				case when z.id_ks_waluta is null then d.cena_sprzedazy end,
            				d.id_mg_slin
            			FROM kraty.kr_zlec_dodatki d
            			LEFT JOIN kraty.kr_zlec z ON z.id=d.id_kr_zlec
            			WHERE d.id = :idd
            			";
			SqlSetCommand(s1);
			SqlAddParameter("idd", TGr[0]);
			SqlOpenQuery();
			T = ReadSelect();
			// Values are read by position, so the T indexes must follow the SELECT column order.
			SaveField("nazwa", T[0], "id_mg_jmiar", T[1], "id_sl_vat", T[2], "id_mg_magazyny", T[3], "ilosc", T[4], "cena0", T[5], "cena_sprzedazy", T[6], "id_mg_slin", T[7]);
		}
	}
}

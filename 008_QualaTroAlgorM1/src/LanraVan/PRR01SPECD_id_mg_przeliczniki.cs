/*
 * A03 recomputes the converted quantity and the sale price from the selected conversion row. It
 * divides the quantity by that row's factor, then looks up the newest price valid on the order
 * date in the same currency, first in an item price list and then in a group price list. The price
 * is saved to a plain or a foreign-currency field.
 */
namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR01SPECD_id_mg_przeliczniki : AlgorBase
	{
		public void A03()
		{
			T = ReadField("id_mg_przeliczniki", "ilosc");
			SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
			SqlAddParameterT<long>("id_p", T[0]);
			SqlOpenQuery();
			TJmP = ReadSelect();
			if (!IsSelect)
			{
				TJmP = Tabl(0, 0);
			}
			else
			{
				// A zero factor skips the division, so ilosc_przel keeps its earlier value. For
				// example, ilosc 10 with factor 4 stores 2.5.
				if (TJmP[1] != 0)
				{
					T1 = ReadField("ilosc");
					SqlSetCommand(" SELECT round((:_il/:_prz),4)");
					SqlAddParameterT<decimal>(":_il", T1[0]);
					SqlAddParameterT<decimal>(":_prz", TJmP[1]);
					SqlOpenQuery();
					TilP = ReadSelect();
					SaveField("ilosc_przel", TilP[0]);
				}
			}
			TGr = ReadField2("id_mg_slin", "id_mg_przeliczniki");
			TGr1 = ReadFieldMasterMaster("data_zlec", "id_ks_waluta");
			s2 = @" SELECT c.cena
            		FROM kraty.kro_slin_cennik c
            		WHERE c.id_mg_slin = :idd and c.d_od <= :_d_od AND coalesce(c.id_ks_waluta,0)=coalesce(:_id_ks_waluta,0) AND coalesce(id_mg_przeliczniki,0)=:_id_mg_przel
            		ORDER BY d_od desc limit 1";
			SqlSetCommand(s2);
			SqlAddParameter("idd", TGr[0]);
			SqlAddParameter("_d_od", TGr1[0]);
			SqlAddParameterT<long>("_id_ks_waluta", TGr1[1]);
			SqlAddParameterT<long>("_id_mg_przel", TGr[1]);
			SqlOpenQuery();
			TC = ReadSelect();
			if (!IsSelect)
			{
				// The fallback matches on the unit of the chosen conversion row, not on the row
				// id.
				s2 = @" SELECT
            					  g.cena
            			FROM kraty.kro_grupy_cennik g
            			WHERE g.id_mg_grupy = (select id_mg_grupy from mg_slin where id=:idd) AND g.d_od <= :_d_od
            			    and coalesce(g.id_ks_waluta,0)=coalesce(:_id_ks_waluta,0)
            				and coalesce(id_mg_jmiar,0)=(select id_mg_jmiar from mg_przeliczniki where id=:_id_mg_przel)
            			ORDER BY d_od desc limit 1";
				SqlSetCommand(s2);
				SqlAddParameter("idd", TGr[0]);
				SqlAddParameter("_d_od", TGr1[0]);
				SqlAddParameterT<long>("_id_ks_waluta", TGr1[1]);
				SqlAddParameterT<long>("_id_mg_przel", TGr[1]);
				SqlOpenQuery();
				TC = ReadSelect();
				if (!IsSelect)
				{
					// If neither price list matches, the price saved is null.
					TC = Tabl(NULL);
				}
			}
			// An empty currency id selects cena_sprzedazy; any other value selects
			// cena_sprzedazy_wal.
			if (IsEmpty(TGr1[1]))
			{
				SaveField("cena_sprzedazy", TC[0]);
			}
			else
			{
				SaveField("cena_sprzedazy_wal", TC[0]);
			}
		}
	}
}

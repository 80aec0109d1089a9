/*
 * Works out a line's converted quantity and its sale price when its unit conversion is chosen. The
 * quantity is divided by the conversion factor, then the price comes from the item's own price
 * list or, failing that, its group's list, matched on order date and currency.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR01D_id_mg_przeliczniki : AlgorBase
	{
		public void A03()
		{
			T = ReadField("id_mg_przeliczniki", "ilosc");

			// coalesce turns a missing factor into 0, so the division below is skipped.
			SqlSetCommand(@" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
			SqlAddParameterT<long>(this, "id_p", T[0]);
			SqlOpenQuery();
			TJmP = ReadSelect();
			
			if(!IsSelect)
				TJmP = Tabl(0, 0);
			else
			{
				// Example: quantity 10 and factor 4 save 2.5000 as ilosc_przel.
				if(TJmP[1] != 0)
				{
					T1 = ReadField("ilosc");
					SqlSetCommand(@" SELECT round((:_il/:_prz),4)");
					SqlAddParameterT<decimal>(this, ":_il", T1[0]);
					SqlAddParameterT<decimal>(this, ":_prz", TJmP[1]);
					SqlOpenQuery();
					TilP = ReadSelect();
					SaveField("ilosc_przel", TilP[0]);
				}
			}


			TGr = ReadField2("id_mg_slin", "id_mg_przeliczniki");
			TGr1 = ReadFieldMaster("data_zlec","id_ks_waluta");
			// Filtering d_od up to the order date, newest first with limit 1, takes the latest
			// price already in force.
			s2 = @" SELECT c.cena
            		FROM kraty.kro_slin_cennik c
            		WHERE c.id_mg_slin = :idd and c.d_od <= :_d_od AND coalesce(c.id_ks_waluta,0)=coalesce(:_id_ks_waluta,0) AND coalesce(id_mg_przeliczniki,0)=:_id_mg_przel
            		ORDER BY d_od desc limit 1";
            SqlSetCommand(s2);
			SqlAddParameter(this, "idd", TGr[0]);
			SqlAddParameter(this, "_d_od", TGr1[0]);
			SqlAddParameterT<long>(this, "_id_ks_waluta", TGr1[1]);
			SqlAddParameterT<long>(this, "_id_mg_przel", TGr[1]);
			SqlOpenQuery();
			TC = ReadSelect();
			if(!IsSelect)
			{
				// The group list is matched on the conversion's unit of measure, not the
				// conversion id.
				s2 = @" SELECT
            					  g.cena
           				FROM kraty.kro_grupy_cennik g
            			WHERE g.id_mg_grupy = (select id_mg_grupy from mg_slin where id=:idd) AND g.d_od <= :_d_od
            					AND coalesce(g.id_ks_waluta,0)=coalesce(:_id_ks_waluta,0)
            					AND coalesce(id_mg_jmiar,0)=(select id_mg_jmiar from mg_przeliczniki where id=:_id_mg_przel)
            			ORDER BY d_od desc limit 1";
            	SqlSetCommand(s2);
				SqlAddParameter(this, "idd", TGr[0]);
				SqlAddParameter(this, "_d_od", TGr1[0]);
				SqlAddParameterT<long>(this, "_id_ks_waluta", TGr1[1]);
				SqlAddParameterT<long>(this, "_id_mg_przel", TGr[1]);
				SqlOpenQuery();
				TC = ReadSelect();
				if(!IsSelect)
				TC = Tabl(NULL);
			}
			// Without a currency the price goes to cena_sprzedazy, otherwise to
			// cena_sprzedazy_wal.
			if(IsEmpty(TGr1[1]))
			{
				SaveField("cena_sprzedazy", TC[0]);
			}
			else
				SaveField("cena_sprzedazy_wal", TC[0]);



		}
	}
}

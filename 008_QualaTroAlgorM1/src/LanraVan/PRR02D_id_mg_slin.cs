/*
 * Fills an item line from a selected item: when id_mg_slin holds a positive id, it reads the
 * item's data, then its latest price valid on the master's data_zlec date in the master's
 * currency, and writes both into the form. Only panel PRR01D receives sales prices.
 */
using System.Windows.Forms;
using System.Data.SqlTypes;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR02D_id_mg_slin : AlgorBase
	{
		public void A03()
		{
			panel = PanelName();
			TGr = ((object[])ReadField2("id_mg_slin"));
			// TGr1[0] is the cutoff date and TGr1[1] the currency id for the price query.
			TGr1 = ((object[])ReadFieldMaster("data_zlec", "id_ks_waluta"));
			
			if (TGr[0] > 0) {
				// Warehouse '03' is skipped and the lowest remaining magazyn code wins.
				// poz_fakturowana is true only on PRR01D for an indek not matching TYPA, TYPB or
				// TYPC.
				s1 = @" SELECT 	s.nazwa,
            				s.id_mg_jmiar,
            				s.id_sl_vat,
            				m.id,
            				case when magazyn = '04' then true else false end as element_samodzielny,
            				kods,
            				split_part(indek,'x',3),
            				cena_j,
            				coalesce(sp.ocynk,false),
            				case when s.indek !~ ('TYPA|TYPB|TYPC') and :_panel = 'PRR01D' then true else false end as poz_fakturowana
            
            			FROM mg_slin s
            			JOIN mg_magazyny m ON m.id_mg_aslin = s.id_mg_aslin
            			JOIN mg_grupy g ON g.id = s.id_mg_grupy
            			LEFT JOIN kraty.mg_slin_parametry sp ON sp.id_mg_slin = s.id
            			WHERE s.id = :idd and m.magazyn <> '03'
            			ORDER BY m.magazyn limit 1
                    ";
				SqlSetCommand(s1);
				SqlAddParameterT("idd", TGr[0]);
				SqlAddParameterT("_panel", panel);
				SqlOpenQuery();
				TNaz = ((object[])ReadSelect());
	
	
				// The price lands in cena without a currency, else in cena_wal, so one is zero.
				// coalesce lets a null currency match currency-less entries.
				s2 = @" SELECT
            				case when c.id_ks_waluta is null     then c.cena else 0 end as cena,
            				case when c.id_ks_waluta is not null then c.cena else 0 end as cena_wal
            			FROM kraty.kro_slin_cennik c
            			WHERE c.id_mg_slin = :idd and c.d_od <= :_d_od and coalesce(c.id_ks_waluta,0)=coalesce(:_id_ks_waluta,0) and id_mg_przeliczniki is null
            			ORDER BY d_od desc limit 1
                    ";
				SqlSetCommand(s2);
				SqlAddParameterT("idd", TGr[0]);
				SqlAddParameterT("_d_od", TGr1[0]);
				SqlAddParameterT("_id_ks_waluta", TGr1[1]);
				SqlOpenQuery();
				TC = ((object[])ReadSelect());
				
				// With no price row, both prices become NULL.
				if (!IsSelect)
					TC = Tabl(NULL, NULL);

				if (panel == "PRR01D") {
					SaveField(
						"nazwa", TNaz[0],
						"id_mg_jmiar", TNaz[1],
						"id_sl_vat", TNaz[2],
						"id_mg_magazyny", TNaz[3],
						"element_samodzielny", TNaz[4],
						"cena0", TNaz[7],
						"cena_sprzedazy", TC[0],
						"cena_sprzedazy_wal", TC[1],
						"ocynk", TNaz[8],
						"poz_fakturowana", TNaz[9]);
				}
				else {
					SaveField(
						"nazwa", TNaz[0],
						"id_mg_jmiar", TNaz[1],
						"id_sl_vat", TNaz[2],
						"id_mg_magazyny", TNaz[3],
						"element_samodzielny", TNaz[4],
						"cena0", TNaz[7],
						"ocynk", TNaz[8],
						"poz_fakturowana", TNaz[9]);
				}

				// For kods "BB", the third 'x'-separated part of indek becomes dlugosc;
				// "Ax200x3000" gives "3000".
				if (TNaz[5] == "BB" && TNaz[6] != "") {
					SaveField("dlugosc", TNaz[6]);
				}
			}	
			// These reloads run even when no item id is set.
			ReloadComboData("PRR02D_id_mg_magazyny");	
			ReloadComboData("PRR01D_id_mg_magazyny");	
		}
	}
}

/*
 * Fills the item fields of the form from the mg_slin row whose id is in id_mg_slin: one query
 * gives name, unit, VAT, warehouse and flags, and a second gives the latest price before the order
 * date in the order's currency. A missing price row saves nulls.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan 
{  
public class PRR02SPECD_id_mg_slin : AlgorBase 
{
public void A03() 
{
	panel= PanelName(); // formularz
	TGr = ReadField2("id_mg_slin"); // id pozycji
	TGr1 = ReadFieldMasterMaster("data_zlec", "id_ks_waluta"); // data zlecenia, waluta
	
	// Nothing is read or saved when the id is zero or less.
	if( TGr[0] > 0 ){
		// Warehouse '03' is skipped, and ordering by magazyn keeps the lowest remaining code.
		s1 = @" SELECT 	s.nazwa,
							s.id_mg_jmiar,
							s.id_sl_vat,
							m.id,
							case when magazyn = '04' then true else false end as element_samodzielny,
							kods,
							split_part(indek,'x',3),
							cena_j,
							coalesce(sp.ocynk,false),
							case when s.indek !~ ('TYPA|TYPB|TYPC') and :_panel='PRR01SPECD' then true else false end as poz_fakturowana
					
			 			FROM mg_slin s
						JOIN mg_magazyny m ON m.id_mg_aslin = s.id_mg_aslin
						JOIN mg_grupy g ON g.id = s.id_mg_grupy
						LEFT JOIN kraty.mg_slin_parametry sp ON sp.id_mg_slin = s.id
						WHERE s.id = :idd and m.magazyn <> '03'
						ORDER BY m.magazyn limit 1";
		SqlSetCommand(s1);
		SqlAddParameter("idd", TGr[0]);
		SqlAddParameter("_panel", panel);
		SqlOpenQuery();
		TNaz = ReadSelect();
		// Only rows starting strictly before the order date count; a null currency matches only
		// rows without currency, as both sides coalesce to 0.
		s2 = @" SELECT
				 case when c.id_ks_waluta  is null then c.cena else 0 end as cena,
				 case when c.id_ks_waluta  is not null then c.cena else 0 end as cena_wal
		
			FROM mg_slin s
			LEFT JOIN kraty.kro_slin_cennik c ON c.id_mg_slin = s.id
			WHERE s.id = :idd and c.d_od < :_d_od
			and coalesce(c.id_ks_waluta,0) = coalesce(:_id_ks_waluta,0)
			ORDER BY d_od desc limit 1";	
		SqlSetCommand(s2);
		SqlAddParameter("idd", TGr[0]);
		SqlAddParameter("_d_od", TGr1[0]);
		SqlAddParameterT<long>("_id_ks_waluta", TGr1[1]);
		SqlOpenQuery();
		TC = ReadSelect();
		if(!IsSelect){ 
		TC = Tabl(NULL, NULL);
		}
		SaveField("nazwa", TNaz[0], "id_mg_jmiar", TNaz[1], "id_sl_vat", TNaz[2], "id_mg_magazyny", TNaz[3], "element_samodzielny", TNaz[4],
			"cena0", TNaz[7], "cena_sprzedazy", TC[0], "cena_sprzedazy_wal", TC[1], 
			"ocynk", TNaz[8], "poz_fakturowana", TNaz[9]);
		
		// TNaz[6] is the third 'x'-separated part of indek, so "AxBxC" gives "C".
		if( TNaz[5] =="BB" && TNaz[6] != "" ){
			SaveField("dlugosc", TNaz[6]); 
			}
		
		}
}
}

}

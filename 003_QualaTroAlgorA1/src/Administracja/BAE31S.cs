/*
 * Saves per-module permission settings for a permission group: for each module name it reads four
 * form values, then updates the group's existing row for that module or inserts a new one, and
 * finally shows a confirmation message. The four values become one readonly flag and a
 * three-character button mask, where each 'Tak' counts as true or '1'.
 */
using System.Linq;
using QualaTro.Algor;
// ReSharper disable All
#pragma warning disable 1591
namespace QualaTro.Algor.A1.Administracja {
//----------
public class BAE31S : AlgorBase {
	public void A00() {
		MOD = Tabl("TBMODSIK","TBMODSEKRETARIAT","TBCRM","TBPRELIMINARZ","TBPLACE","TBKADRY","TBSRODKI","TBWYPOSAZENIE","TBZAMOWIENIA","TBZAKUP","TBMAGAZYN","TBSPRZEDAZ","TBFINANSE","TBBANK","TBKASA","TBKSIEGOWOSC","BMMODADM","TBEFAK");
		// Builds the button mask from val1, val2 and val3 in that order, so Tak, Nie, Tak gives
		// '101'. Any other text, including '???', counts as '0'.
		s3 = @"
            		update firma_grupy_upr_spec
            		 	set button= case when trim(:val1)='Tak' then '1' else '0' end||
            					 case when trim(:val2)='Tak' then '1' else '0' end||
            					 case when trim(:val3)='Tak' then '1' else '0' end,
             			   readonly=case when trim(:val0)='Tak' then true else false end
            	    where id=:_id
            		";
		// lporz is the group's highest existing number plus one, or 1 when the group has no rows
		// yet.
		s4 = @"
            		insert into firma_grupy_upr_spec(id_firma_grupy_upr,lporz,object_name,opis,button,readonly)
            			values(:_id,
            				  coalesce((select max(lporz) from firma_grupy_upr_spec where id_firma_grupy_upr=:_id),0)+1,
            				  :modul,
            				  :opis,
            		 		  case when trim(:val1)='Tak' then '1' else '0' end||
            				  case when trim(:val2)='Tak' then '1' else '0' end||
            				  case when trim(:val3)='Tak' then '1' else '0' end,
            	 			  case when trim(:val0)='Tak' then true else false end
            				)
            		";
		K = ReadFieldMaster("id");
		for(int i=0;i<17;i++) {
			// Field names use the 1-based index padded to two digits, so i=0 reads val010 through
			// val013.
			nr = PadLeft(i+1,2,"0");
			map_name0 = "val"+nr+"0";
			map_name1 = "val"+nr+"1";
			map_name2 = "val"+nr+"2";
			map_name3 = "val"+nr+"3";
			var v00 = GetValue(map_name0);
			var v01 = GetValue(map_name1);
			var v02 = GetValue(map_name2);
			var v03 = GetValue(map_name3);

			// In PostgreSQL, ~ is a regular-expression match, so the module name matches any
			// object_name that contains it.
			s2 = "select id FROM firma_grupy_upr_spec a WHERE id_firma_grupy_upr=:_id and object_name~:modul";
			SqlSetCommand(s2);
			SqlAddParameter("_id",K[0]);
			SqlAddParameterT<string>("modul",MOD[i]);
			SqlOpenQuery();
			EX = ReadSelect();
			if(IsSelect) {
				SqlSetCommand(s3);
				SqlAddParameter("_id",EX[0]);
				SqlAddParameterT<string>("val1",v01);
				SqlAddParameterT<string>("val2",v02);
				SqlAddParameterT<string>("val3",v03);
				SqlAddParameterT<string>("val0",v00);
				SqlOpenDml();
			} else {
				// A new row is created only if at least one of the four values differs from '???'.
				if(Trim(v01)!="???" || Trim(v02)!="???" || Trim(v03)!="???" || Trim(v00)!="???") {
					SqlSetCommand(s4);
					SqlAddParameter("_id",K[0]);
					SqlAddParameterT<string>("val1",v01);
					SqlAddParameterT<string>("val2",v02);
					SqlAddParameterT<string>("val3",v03);
					SqlAddParameterT<string>("val0",v00);
					SqlAddParameterT<string>("modul",MOD[i]);
					SqlAddParameterT<string>("opis",MOD[i]);
					SqlOpenDml();
				}
			}
		}
		ShowM("Uprawnienia zostały zaktualizowane","Administracja");
	}
}
//----------
}
#pragma warning restore 1591

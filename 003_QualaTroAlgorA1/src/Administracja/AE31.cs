/*
 * Loads a permission group's special rights for a series of modules and shows them as Tak/Nie/???
 * values. A01 reads the group id, then, for each module name in MOD up to index 16, runs one query
 * and writes its four answers into named fields. When a query returns no row, all four fields get
 * "???".
 */
namespace QualaTro.Algor.A1.Administracja
{
    public class AE31 : AlgorBase
    {
        public void A01()
        {
            T = ReadFieldMaster("id");
            MOD = Tabl("TBMODSIK", "TBMODSEKRETARIAT", "TBCRM", "TBPRELIMINARZ", "TBPLACE", "TBKADRY", "TBSRODKI",
                "TBWYPOSAZENIE", "TBZAMOWIENIA", "TBZAKUP", "TBMAGAZYN", "TBSPRZEDAZ", "TBFINANSE", "TBBANK", "TBKASA",
                "TBKSIEGOWOSC", "BMMODADM", "TBEFAK");
            // The four columns are the readonly flag and the first three characters of button,
            // with 1 mapped to Tak and 0 to Nie. A missing character gives "???", and any other
            // character gives NULL. The ~ operator is a regular-expression match on object_name.
            s1 =
                @"
            	    SELECT
            		        case when a.readonly=true then 'Tak'
            	                 when a.readonly=false then 'Nie'
            		        else '???' end,
            		        case when substring(a.button from 1 for 1) is null then '???'
            	                 when substring(a.button from 1 for 1) ='1' then 'Tak'
                     	         when substring(a.button from 1 for 1) ='0' then 'Nie' 
                            end,
               	  	        case when substring(a.button from 2 for 1) is null then '???'
             		             when substring(a.button from 2 for 1)='1' then 'Tak'
            		             when substring(a.button from 2 for 1)='0' then 'Nie' 
                            end,
            		        case when substring(a.button from 3 for 1) is null then '???'
            		             when substring(a.button from 3 for 1) ='1' then 'Tak'
            		             when substring(a.button from 3 for 1) ='0' then 'Nie' 
                            end
            
            		FROM firma_grupy_upr_spec a
            		WHERE id_firma_grupy_upr=:_id AND object_name~'MODUL'
            		";
            for (var i = 0; i <= 16; i++)
            {
                // The module name goes into the SQL text itself rather than in as a parameter, so
                // each pass builds a fresh command from the unchanged template s1.
                s11 = Replace(s1, "MODUL", MOD[i]);
                SqlSetCommand(s11);
                SqlAddParameter("_id", T[0]);
                SqlOpenQuery();
                KS = ReadSelect();
                // Field names are "val", then the two-digit position, then the column digit: i = 0
                // gives val010 to val013, and i = 16 gives val170 to val173.
                nr = PadLeft(i + 1, 2, "0");
                map_name0 = "val" + nr + "0";
                map_name1 = "val" + nr + "1";
                map_name2 = "val" + nr + "2";
                map_name3 = "val" + nr + "3";
                if (IsSelect)
                {
                    SetValue(map_name0, ToString(KS[0]));
                    SetValue(map_name1, ToString(KS[1]));
                    SetValue(map_name2, ToString(KS[2]));
                    SetValue(map_name3, ToString(KS[3]));
                }
                else
                {
                    SetValue(map_name0, "???");
                    SetValue(map_name1, "???");
                    SetValue(map_name2, "???");
                    SetValue(map_name3, "???");
                }
            }
        }
    }
}

/*
 * Looks up an mg_slin row by the id in field id_mg_slin_mata, splits its indek into oczkox and
 * oczkoy, and writes the selected id and both parts back into fields.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
        public class PRR02SPEC_id_mg_slin_mata : AlgorBase
        {
            public void A03()
            {
                T = ReadField(new string[] { "id_mg_slin_mata", "szerb", "rodzaj" });
                if (!IsEmpty(T[0]))
                {
                    // For indek "S4100x200/5", oczkox is the text before 'x' with every S4 and MZ
                    // removed, giving "100", and oczkoy is the text after 'x' up to '/', giving
                    // "200".
                    s1 = @" SELECT 	id_mg_slin_mat,
            						regexp_replace(split_part(sl.indek,'x',1),'S4|MZ','','g') as oczkox,
            						split_part(split_part(sl.indek,'x',2),'/',1) as oczkoy
            			from
            			mg_slin sl
            			left join 	kraty.mg_slin_parametry p on sl.id = p.id_mg_slin
            			WHERE sl.id = :_id_mata;
            			";
                    SqlSetCommand(s1);
                    SqlAddParameterT<long>("_id_mata", T[0]);
                    SqlOpenQuery();
                    TM = ReadSelect();
                    // Unless the third field read is "SZ", the selected id also fills all four
                    // obram fields.
                    if (!(T[2] == "SZ")) {
                        SaveField("id_mg_slin_obram_gora", TM[0]);
                        SaveField("id_mg_slin_obram_dol", TM[0]);
                        SaveField("id_mg_slin_obram_lewa", TM[0]);
                        SaveField("id_mg_slin_obram_prawa", TM[0]);
                    }
                    if (!IsEmpty(T[0])) {
                        SaveField("id_mg_slin_nosny", TM[0]);
                        SaveField("oczkox", TM[1]);
                        SaveField("oczkoy", TM[2]);
                    }
                }
            }	// A03
            
        }
}

/*
 * Builds a filter, column list and order for the kraty.kr_wysylki table from two toolbar values
 * and passes them to GridSelect. Rows are always matched on rok_kal and must not be ocynkownia.
 * When search text is present, a row must also link, through pallets or through additions, to an
 * order whose nr_zlec_nr_podzlec starts with that text.
 */
using System.Windows.Forms;


namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR06K_find : AlgorBase
    {
        public void A05()
        {
            find = GetToolStripValue("PRR06K", "PRR06K_find");

            // A lone regex operator like these ends the method without running a query.
            if (find == "+" || find == "*" || find == "(" || find == ")")
            {
                return;
            }

            // Backslashes and single quotes are doubled so the value stays intact inside the
            // E'...' literal.
            r = Replace(Replace(ToString(GetToolStripValue("PRR06K", "PRR06K_rok_kal")), "\\", "\\\\"), "'", "''");

            if (Length(find) > 0)
            {
                // A dot becomes an underscore, so "123.4" matches "123_4", the separator the
                // subqueries put between nr_zlec and nr_podzlec.
                find = Replace(Replace(Replace(find, ".", "_"), "\\", "\\\\"), "'", "''");

                _where = @"
        			rok_kal::text ~E'" + r + @"' and not ocynkownia
        			and ( id in
        				 (SELECT distinct w.id
        				  FROM kraty.kr_wysylki w
        				  left join  kraty.kr_wysylki_kontr wk on wk.id_kr_wysylki = w.id
        				  left join kraty.kr_wysylki_palety p on p.id_kr_wysylki_kontr = wk.id
        				  left join kraty.kr_wysylki_spec ps on ps.id_kr_wysylki_palety = p.id
        				  left join kraty.kr_paczki pa on pa.id = ps.id_kr_paczki
        				  left join kraty.kr_zlec zle on zle.id = pa.id_kr_zlec
        				  WHERE (zle.nr_zlec::text||'_'||zle.nr_podzlec)~E'^" + find + @"' and not w.ocynkownia
        				)
        				or
        				id in
        				 (SELECT distinct w.id
        				  FROM kraty.kr_wysylki w
        				  left join  kraty.kr_wysylki_kontr wk on wk.id_kr_wysylki = w.id
        				  left join kraty.kr_wysylki_dodatki p on p.id_kr_wysylki_kontr = wk.id
        				  left join kraty.kr_zlec zle on zle.id = p.id_kr_zlec
        				  WHERE (zle.nr_zlec::text||'_'||zle.nr_podzlec)~E'^" + find + @"' and not w.ocynkownia
        				)
        			)
        		";
            }
            else
            {
                _where = "\trok_kal::text ~E'" + r + "' and not ocynkownia ";
            }


            // f_icolor is 12 where status is 0 and null otherwise.
            _select = @" id, ocynkownia, rok_kal, lporz, datautw, datawys, nr_rejestracyjny, id_kontroler, status, k_transport,
                         opis, id_kurier, nr_przesylki, case when status = 0 then 12 else null end as f_icolor";

            _from = "kraty.kr_wysylki";

            _order = "rok_kal, lporz";

            GridSelect(this, _select, _from, _where, "", "", "", _order);
        }
           
    }
}

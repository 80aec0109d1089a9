/*
 * Filters the shipment grid by calendar year and an optional order-number prefix, both read from
 * the PRR06 toolstrip. A05 builds a SQL WHERE text from those values and passes it to GridSelect,
 * together with fixed column, table and ordering texts.
 */
using System;
using System.Text.RegularExpressions;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR06_find : AlgorBase
    {

        public void A05()
        {
            find = base.GetToolStripValue("PRR06", "PRR06_find");

            // If the search text is only one of these characters, the method ends without running
            // a query.
            if (find == "+" || 
                find == "*" || 
                find == "(" || 
                find == ")"
               )
                return;

            r = ToString(GetToolStripValue("PRR06","PRR06_rok_kal"));
            if (Length(find) > 0)
            {
                // Dots become underscores, so typing 15.2 matches the nr_zlec_nr_podzlec text that
                // the subquery builds, such as 15_2.
                find = Replace(find, ".", "_");
                // The prefix is regex-escaped and its quotes are doubled before it is spliced in.
                // The subquery joins from kr_wysylki down to kr_zlec and keeps only the shipments
                // whose order text starts with the prefix.
                _where = @"
            			rok_kal::text ~'"+ (r + "").Replace("'", "''") + @"' and ocynkownia
            			and id in
            				 (SELECT distinct w.id
            			      FROM kraty.kr_wysylki w
            				  left join  kraty.kr_wysylki_kontr wk on wk.id_kr_wysylki = w.id
            				  left join kraty.kr_wysylki_palety p on p.id_kr_wysylki_kontr = wk.id
            				  left join kraty.kr_wysylki_spec ps on ps.id_kr_wysylki_palety = p.id
            				  left join kraty.kr_paczki pa on pa.id = ps.id_kr_paczki
            				  left join kraty.kr_zlec zle on zle.id = pa.id_kr_zlec
            				  WHERE (zle.nr_zlec::text||'_'||zle.nr_podzlec)~'^" + Regex.Escape(find + "").Replace("'", "''") + @"' and w.ocynkownia
            				)
            		"; 
            }
            else
            {
                // Without a search text, only the year match and the ocynkownia flag filter the
                // rows.
                _where = @"	rok_kal::text ~'" + (r + "").Replace("'", "''") + @"' and ocynkownia "; 
            }

            // f_icolor is 12 for status 0, 3 for status 1 and null for any other status.
            _select = "id, ocynkownia, rok_kal, lporz, datautw, datawys, datawyk, nr_rejestracyjny, id_kontr, id_kontr_odbiorcy, id_kontroler, status,\r\n"+
                        @"                        k_cynkowania, k_transport, opis, id_kurier, nr_przesylki, case when status = 0 then 12 when status = 1 then 3 else null end as f_icolor";
            _from = "kraty.kr_wysylki ";
            _order = "lporz";
            GridSelect(_select, _from, _where, "", "", "", _order); // wywołanie wykonywania SELECTa


        }   
    }	        
}

/*
 * Reads a numeric order search plus registry and calendar-year values from the PRP07 toolbar and,
 * when they pass checks, fills a grid with per-order status rows. A03 validates the inputs, builds
 * a filter string, embeds it in a query over kraty.statystyka_statusy, and passes the select, from
 * and order parts to GridSelect.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRP07_f_find : AlgorBase
    {
        public void A03()
        {
            find = GetToolStripValue("PRP07", "PRP07_f_find");

            // These lone operator characters end the search before any other value is read.
            if (find == "+" || find == "*" || find == "(" || find == ")")
                return;

            id_kr_rejestry_zlec = GetToolStripValue("PRP07", "PRP07_id_kr_rejestry_zlec");
            rok_kal = GetToolStripValue("PRP07", "PRP07_rok_kal");

            // An empty search text leaves the grid untouched.
            if (Length(find) > 0)
            {
                // IsDigits accepts an empty string, so the registry value also needs the length
                // test; rok_kal only has apostrophes rejected, since it is quoted rather than
                // numeric.
                if (!IsDigits(find) || Length(id_kr_rejestry_zlec) == 0 || !IsDigits(id_kr_rejestry_zlec) || Convert.ToString(rok_kal).Contains("'"))
                    return;

                where = " z.rok_kal::text ~''" + rok_kal + "'' and z.id_kr_rejestry_zlec=" + id_kr_rejestry_zlec + " and z.nr_zlec=" + find + "  ";
             
                // On rows after the first in each (spec, addition) partition, ilosckrat and
                // ilosc_dodatek become null so quantities are not repeated per package. icolor
                // gives 13 to every second order by dense rank within a year, and null to the
                // rest.
                _select =
                @" id_kr_rejestry_zlec, rok_kal, nr_zlec, nr_podzlec, status, b_material, faktura, lpkmk, rodzaj, 
                             case when row_number = 1 then ilosckrat else null end as ilosckrat, oczkox, oczkoy, ocynk, lporz_dodatek, nazwa, 
                             case when row_number = 1 then ilosc_dodatek else null end as ilosc_dodatek, ilosc_paczka, numer_paczki, numer_wysylki, zlepr,
                             id_kontr_perso, case when (dense_rank() over ( partition by rok_kal order by id_kr_rejestry_zlec, nr_zlec))%2 = 0 then 13 else null :: int end as icolor";

                // The filter sits inside a quoted SQL literal, so its doubled quotes reach the
                // function as single quotes. Shipment numbers come from kr_wysylki, or from
                // kr_wysylki_powrot when status is 1002.
                _from =
            @"
            
                        (
            		 SELECT x.id_kr_zlec, x.status, zl.rok_kal, zl.id_kr_rejestry_zlec, zr.rejestr, zl.nr_zlec, zl.nr_podzlec, zs.lpkmk, zs.rodzaj,
                    CASE
                        WHEN x.id_kr_zlec_dodatki IS NULL THEN zs.ilosckrat::numeric
                        ELSE NULL::numeric
                    END AS ilosckrat, zd.lporz AS lporz_dodatek, zd.nazwa, zd.ilosc_szt::numeric(9,4) AS ilosc_dodatek, pa.paczkanr AS numer_paczki, x.ilosc::numeric(9,4) AS ilosc_paczka, COALESCE(ws.id, ws1.id) AS id_kr_wysylki, COALESCE(ws.lporz, ws1.lporz) AS numer_wysylki, x.id_kr_zlec_spec, x.id_kr_paczki, x.id_kr_zlec_dodatki, zl.zlepr, zl.id_kontr_perso,
                    CASE
                        WHEN x.id_kr_zlec_dodatki IS NULL THEN zs.oczkox
                        ELSE NULL::numeric
                    END AS oczkox,
                    CASE
                        WHEN x.id_kr_zlec_dodatki IS NULL THEN zs.oczkoy
                        ELSE NULL::numeric
                    END AS oczkoy,
                    CASE
                        WHEN x.id_kr_zlec_dodatki IS NULL THEN zs.ocynk
                        ELSE NULL::boolean
                    END AS ocynk,pa.b_material, x.faktura, row_number() OVER (PARTITION BY x.id_kr_zlec_spec, x.id_kr_zlec_dodatki) AS row_number
            	   FROM kraty.statystyka_statusy(NULL::bigint,'" + where + @"'::text) x(id_kr_wysylki bigint, id_kr_paczki bigint, id_kr_zlec_spec bigint, id_kr_zlec_dodatki bigint, id_kr_zlec bigint, ilosc numeric, status integer, lp_select integer, faktura boolean)
            	   LEFT JOIN kraty.kr_zlec zl ON zl.id = x.id_kr_zlec
            	   JOIN kraty.kr_rejestry_zlec zr ON zr.id = zl.id_kr_rejestry_zlec
            	   LEFT JOIN kraty.kr_zlec_spec zs ON zs.id = x.id_kr_zlec_spec
            	   LEFT JOIN kraty.kr_paczki pa ON pa.id = x.id_kr_paczki
            	   LEFT JOIN kraty.kr_zlec_dodatki zd ON zd.id = x.id_kr_zlec_dodatki
            	   LEFT JOIN kraty.kr_wysylki ws ON ws.id = x.id_kr_wysylki AND x.status <> 1002
            	   LEFT JOIN kraty.kr_wysylki_powrot ws1 ON ws1.id = x.id_kr_wysylki AND x.status = 1002
            	 	) f
            		";

                // All filtering happens inside the function call.
                _where = "true";
                _order = "rok_kal, rejestr, nr_zlec, nr_podzlec, lpkmk, lporz_dodatek, row_number";
                GridSelect(_select, _from, _where, "", "", "", _order);

            }
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, and All is true on an empty sequence,
        /// so null and "" both pass.
        /// </summary>
        private static bool IsDigits(object value)
        {
            return Convert.ToString(value).All(char.IsDigit);
        }
    }
}

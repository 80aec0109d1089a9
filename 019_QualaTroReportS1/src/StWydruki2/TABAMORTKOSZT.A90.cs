/*
 * Builds and opens a PostgreSQL query for an amortization report. Each asset record from st_stewi
 * is joined with its plan rows in st_stam and with per-plan, per-source sums from st_stam_k. Those
 * sums give opening balances, the year's increases and decreases, closing values and twelve
 * monthly rates. The whole join is wrapped as subquery xx, so the user's selection in WarSelekt
 * can filter on its computed column names. A condition on coalesce(rok,0) taken from that
 * selection is also pushed into the aggregate subquery, and the three query parts are joined at
 * the end in the order select, where, order by.
 */
using System.Drawing.Printing;
using System.Runtime;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace QualaTro.Report.S1.StWydruki2
{
    public partial class TABAMORTKOSZT : ReportBase
    {
        public void A90()
        {
            d = Data();
            // Rows of st_stam_k with mc = 0 feed the opening values wbo and ubo, rows with mc > 0
            // feed the year's increases, decreases and rata, and each mc from 1 to 12 feeds one
            // monthly rata column. Closing values are derived, e.g. wbo 1000, zwrok 200, zmrok 50
            // gives wbz 1150, and umbz adds rata to ubo + uzwrok - uzmrok. srt pads nrinw to 50
            // characters with lpad so sorting groups by grupa, then inventory number, then rok.
            // likwidacja is true only when icolor is 6, with a null icolor counted as 0.
            s1 =
                "\r\n            select * from (\r\n            SELECT e.nrinw,e.nazwa,e.id_st_rodzs,e.id_st_kst,e.grupa,\r\n                   e.grupa||lpad(e.nrinw,50,\' \')||s.rok as srt,e.id_st_wlas,e.nr_fabryczny, e.b_dat1p,kst.kods,\r\n                   e.b_datli, case when coalesce(e.icolor,0)=6 then true else false end as likwidacja,\r\n                   z.rodzk,id_st_zrodla,  s.typam, s.id_st_stewi, s.metld, s.st_am, s.rok,\r\n                   coalesce(k.wbo,0), coalesce(k.zwrok,0), coalesce(k.zmrok,0), coalesce(k.wbo,0) + coalesce(k.zwrok,0) - coalesce(k.zmrok,0) AS wbz, coalesce(k.ubo,0), coalesce(k.uzwrok,0), coalesce(k.uzmrok,0),\r\n                   coalesce(k.rata,0) AS umrok, coalesce(k.ubo,0) + coalesce(k.uzwrok,0) - coalesce(k.uzmrok,0) + coalesce(k.rata,0) AS umbz,\r\n                rata1,rata2,rata3,rata4,rata5,rata6,rata7,rata8,rata9,rata10,rata11,rata12,e.pozabil,e.analityka,\r\n            e.nrinw_2,e.nr_dzialki,e.wojewodztwo,powiat,gmina,obreb,miejscowosc\r\n             FROM st_stewi e\r\n               JOIN st_stam s ON e.id = s.id_st_stewi\r\n               LEFT JOIN ( SELECT st_stam_k.id_st_stam, st_stam_k.id_st_zrodla, COALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc = 0 THEN COALESCE(st_stam_k.wzw_da, 0::numeric) - COALESCE(st_stam_k.wzm_da, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS wbo, COALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc = 0 THEN COALESCE(st_stam_k.uzw, 0::numeric) - COALESCE(st_stam_k.uzm, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS ubo, COALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc > 0 THEN COALESCE(st_stam_k.wzw_da, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS zwrok, COALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc > 0 THEN COALESCE(st_stam_k.wzm_da, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS zmrok, COALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc > 0 THEN COALESCE(st_stam_k.uzw, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS uzwrok, COALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc > 0 THEN COALESCE(st_stam_k.uzm, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS uzmrok, COALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc > 0 THEN COALESCE(st_stam_k.rata, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS rata,\r\n            \tCOALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc =1  THEN COALESCE(st_stam_k.rata, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS rata1,\r\n            \tCOALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc =2  THEN COALESCE(st_stam_k.rata, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS rata2,\r\n            \tCOALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc =3  THEN COALESCE(st_stam_k.rata, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS rata3,\r\n            \tCOALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc =4  THEN COALESCE(st_stam_k.rata, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS rata4,\r\n            \tCOALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc =5  THEN COALESCE(st_stam_k.rata, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS rata5,\r\n            \tCOALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc =6  THEN COALESCE(st_stam_k.rata, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS rata6,\r\n            \tCOALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc =7  THEN COALESCE(st_stam_k.rata, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS rata7,\r\n            \tCOALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc =8  THEN COALESCE(st_stam_k.rata, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS rata8,\r\n            \tCOALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc =9  THEN COALESCE(st_stam_k.rata, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS rata9,\r\n            \tCOALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc =10  THEN COALESCE(st_stam_k.rata, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS rata10,\r\n            \tCOALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc =11 THEN COALESCE(st_stam_k.rata, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS rata11,\r\n            \tCOALESCE(sum(\r\n                       CASE\r\n                           WHEN st_stam_k.mc =12  THEN COALESCE(st_stam_k.rata, 0::numeric)\r\n                           ELSE 0::numeric\r\n                       END), 0::numeric) AS rata12\r\n                  FROM st_stam_k\r\n                  left join st_stam s on s.id=st_stam_k.id_st_stam\r\n                where 1=1 \r\n                 GROUP BY st_stam_k.id_st_stam, st_stam_k.id_st_zrodla) k ON k.id_st_stam = s.id\r\n               LEFT JOIN st_zrodla z ON z.id = k.id_st_zrodla\r\n               left join st_kst kst on kst.id=e.id_st_kst\r\n            ) xx\r\n            \t";
            // The constant true lets a selection be spliced in right after WHERE with a trailing
            // AND, so the clause stays valid whether or not a selection is given.
            s2 = "WHERE  true ";
            // Sorting by srt works here because the outer select exposes the subquery columns
            // through xx.
            s3 = " order by srt   ";
            // With a selection such as grupa='3', s2 becomes "WHERE grupa='3' AND  true "; the
            // selection refers to columns of xx, not to the inner table aliases.
            if (WarSelekt != "")
                s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND ");
            // SubWarSelekt is asked for the part of the selection that concerns coalesce(rok,0);
            // an empty result skips the inner filter.
            WarSelekt1 = SubWarSelekt(WarSelekt, "coalesce(rok,0)");
            if (WarSelekt1 != "")
            {
                // Inside the aggregate subquery the plain name rok is used, and there the alias s
                // is the st_stam joined to st_stam_k.
                WarSelekt1 = Replace(WarSelekt1, "coalesce(rok,0)", "rok");
                // The single "1=1" in s1 is the placeholder in the where clause of the aggregate
                // subquery. Replacing it limits which st_stam_k rows are summed to plans matching
                // the year condition, while the outer filter still applies to the final rows.
                s1 = Replace(s1, "1=1", "" + WarSelekt1 + " ");
            }
            // The parts must be joined in this order: s1 ends with the closed subquery xx, so the
            // WHERE of s2 filters its rows and s3 then sorts the result.
            SqlSetCommand(s1 + s2 + s3);
            // The query is opened only after the complete command text has been set.
            SqlOpenQuery(0, null);
        }
    }
}

/*
 * Builds and opens the query listing the inventory items held by each selected person for the
 * report period. A90 picks one of two SQL texts by pn, splices in the id list cleaned by
 * A90IdList, then binds the period parameters and opens the query.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTS07RAP1 : ReportBase
    {
        public void A90()
        {
            // When pn is "WS01" the query reads the wp_ tables instead of the st_ tables, keeping
            // the same column layout.
            if (!(pn == "WS01"))
            {
                // A whole quantity prints without decimals, and any other quantity uses FM999.009.
                // A missing quantity counts as 1. The period string is the year followed by the
                // month padded to two digits, so month 3 becomes "03".
                s1 = @"
                 SELECT a.nrinw,a.nazwa, 
                case when coalesce(s.ilosc,1)::int=coalesce(s.ilosc,1) then coalesce(s.ilosc,1)::int::text else to_char(coalesce(s.ilosc,1)::numeric,'FM999.009') end ||' (szt.)',
                     (select opis from st_dysponent where id=s.id_st_dysponent) as dysponent,
                     o.opis,zlepr,nr_prac,
                     lpad(o.id::text ,20,'0')
                    FROM st_osoba o
                    left join iksys.st_stany(:_rok||lpad(:_mc::text,2,'0') :: text) a on o.id=a.id_st_osoba and a.b_datli is null
                    left join st_stewi s on s.id=a.id 
                    where  o.id in (<:st>) 
                    order by o.kods,nrinw
                  
            ";
            }
            else
            {
                s1 = @"
                 SELECT a.nr_inw,a.nazwa, 
                case when coalesce(s.ilosc,1)::int=coalesce(s.ilosc,1) then coalesce(s.ilosc,1)::int::text else to_char(coalesce(s.ilosc,1)::numeric,'FM999.009') end ||' (szt.)',
                     (select opis from st_dysponent where id=s.id_st_dysponent) as dysponent,
                    o.opis,zlepr,nr_prac,
                    lpad(o.id::text ,20,'0')  

                    FROM  wp_osoby o 
                    left join iksys.wp_stany(:_rok||lpad(:_mc::text,2,'0') :: text) a on o.id=a.id_wp_osoby and stan_o<>0
                    left join wp_ewidencja s on s.id=a.id_ewi 
                    where  o.id in (<:st>) 
                    order by o.zlepr,o.osoba,o.opis,a.nr_inw
                  
            ";
            }
            // The id list goes into the text itself, not into a parameter, so it passes through
            // A90IdList first.
            s1 = s1.Replace("<:st>", A90IdList(st));
            SqlSetCommand(s1);
            SqlAddParameter("_rok", rokKal);
            SqlAddParameter("_mc", mcKal);
            SqlAddParameter("_id", T[0]);
            SqlOpenQuery();
        }

        /// <summary>
        /// Every comma-separated entry must parse as a long once spaces and single quotes are
        /// trimmed, or Parse throws. For example " '12', 7" gives "12,7".
        /// </summary>
        private static string A90IdList(string ids)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(ids))
                return ids;
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            return string.Join(",", ids.Split(',')
                .Select(x => long.Parse(x.Trim().Trim('\'').Trim(), System.Globalization.NumberStyles.Integer, inv).ToString(inv))
                .ToArray());
        }
    }
}

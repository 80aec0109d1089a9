/*
 * Reads the accounts for year roka and books ksiegia, cuts each to p31 characters, formats it with
 * konto_space and loads the rows as KON_S.
 */
using QualaTro.Report.F1;
using QualaTro.Algor;
using System.Dynamic;

namespace QualaTro.Report.F1.KsZlZois2
{
    public partial class ZOISZL2: ReportBase
    {

        public void A68()
        {
            // pcil is the plan account's length followed by each analytic position's largest
            // ilosc, e.g. "201" with 2 and 3 gives {3,2,3}; the coalesce filter drops plan
            // accounts with no ks_zsz account starting with them, and grouping keeps one row per
            // truncated account and plan entry.
            this.kon_s = @"
            select konto,modulf1.konto_space(konto::text, pcil::integer[]) as konto_s
            from ( select substring(z.konto for :p31) as konto,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil
                   from ( select q.konto as p_konto,comma_concat(ilosc::text) as cil
                          from ( select distinct on (p.konto,poz_anal) p.konto as konto, max(a.ilosc) as ilosc
                                 from ks_plan_kont p
                                 left join ks_struk_kont s on p.id=s.id_ks_plan_kont
                                 left join sl_anal a on a.id=s.id_sl_anal
                                 where (p.rok,p.ksiegi)=(:roka::smallint,:ksiegia::smallint)
                                 group by p.konto,poz_anal
                               ) q
                          group by q.konto
                        ) p
                  left join ks_zsz as z on position(p.p_konto in z.konto)=1 and (z.rok,ksiegi)=(:roka::smallint,:ksiegia::smallint)
                  where coalesce(z.konto,'-')<>'-'
                  group by substring(z.konto for :p31),p_konto,cil
                ) q
            order by konto	";
            SqlSetCommand(kon_s);
            SqlAddParameter("roka", roka);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("p31", p31);
            // The number 7 links this opened query to the load below.
            SqlOpenQuery(7, null);

            DTVSqlLoad(7, "KON_S", -1, 0);
            

        }
    }
}

/*
 * Builds and runs a stock-ageing query for warehouse items as of a given day and accounting
 * period, splitting each item's value into four age buckets. Receipts (opera '1') add quantity and
 * value and issues ('2') subtract them, while '7' and '9' adjust value only. Rows with zero net
 * quantity are dropped. The day, the bucket bounds, the period and the optional extra filter come
 * from fields on the report.
 */
using QualaTro.Algor;

using System.Linq;

namespace QualaTro.Report.M1.MgObroty
{
    public partial class MGZALEG  : ReportBase
    {
        #region Eden Report Modify 2017/12/29 12:26:23

        public void A40()
        {
            // Age is the days from the first receipt date to the report day. With d0=0, d1=30,
            // d2=60, d3=90, an age of 61 lands in kw3, because it falls in 61..90. An item's whole
            // value goes into a single bucket. Opera '3' and '5' pass the filter but add nothing
            // to quantity or value.
            s1 = @"
            select magazyn, indek, jmiar, nazwa, cena0, stan, data_p, data_r, wart,
                   case when (:p_dziens::date)-data_p BETWEEN ( :d0  ) and :d1 then wart else 0 end  as kw1,
                   case when (:p_dziens::date)-data_p BETWEEN ( :d1+1) and :d2 then wart else 0 end  as kw2,
                   case when (:p_dziens::date)-data_p BETWEEN ( :d2+1) and :d3 then wart else 0 end  as kw3,
                   case when (:p_dziens::date)-data_p>coalesce( :d3,0)         then wart else 0 end  as kw4
            from (
              select rpad(magazyn,4) as magazyn, indek, jmiar, nazwa, cena0,
                     sum(stan) as stan, sum(wart) as wart,
                     min(data_p) as data_p,
                     max(data_r) as data_r
              from (
                   select id_mg_kpr,magazyn, indek, jmiar, m.nazwa, cena0,
                          sum(case when p.opera='1' then p.ilosc  when p.opera='2' then -p.ilosc else 0 end ) as stan,
                          cena0 as cena,
                          sum(case when p.opera='1' then  round(p.ilosc*p.cena0,2)
                                   when p.opera='2' then -round(p.ilosc*p.cena0,2)
                                   when p.opera='7' then  round(p.ilosc*(p.cena_zc-p.cena0),2)
                                   when p.opera='9' then -round(p.cena1,2)
                                   else 0 end
                             ) as wart,
                          min(case when p.opera='1' then data else null::date end ) as data_p,
                          max(case when p.opera='2' then data else null::date end ) as data_r
                   from mg_velsavik_pozycje p
                   left join mg_velsavik d on d.id=p.id_mg_velsavik
                   left join mg_slin m on m.id=p.id_mg_slin
                   left join mg_magazyny mag on mag.id=d.id_mg_magazyny
                   left join mg_jmiar jmi ON jmi.id=m.id_mg_jmiar
                   WHERE
                         (p.opera ='1' or p.opera ='2' or p.opera ='3' or p.opera ='5' or p.opera ='7' or p.opera ='9')
                         and d.data<=:p_dziens::date and (rok_kal,mc_kal)<=(:rok_kala,:mc_kala)
                   group by id_mg_kpr,mag.magazyn, m.indek, jmi.jmiar, m.nazwa, p.cena0
                   having sum(case when p.opera='1' then p.ilosc  when p.opera='2' then -p.ilosc else 0 end ) <>0.00
               ) x
               group by id_mg_kpr,magazyn, indek, jmiar, nazwa, cena0
               ) x
            order by magazyn, indek
               "
            ;

            // The extra condition is placed right after WHERE and joined to the fixed conditions
            // with AND.
            if (WarSelekt != "")
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + "  " + "AND  ");

            // The command is set first, then its parameters are added, then the query is opened.
            SqlSetCommand(s1);
            SqlAddParameter("d0", ToInt(d0));
            SqlAddParameter("d1", ToInt(d1));
            SqlAddParameter("d2", ToInt(d2));
            SqlAddParameter("d3", ToInt(d3));
            // The day is sent as text and cast to a date inside the SQL.
            SqlAddParameter("p_dziens", ToString(dziens));
            SqlAddParameter("rok_kala", rokKala);
            SqlAddParameter("mc_kala", mcKala);
            SqlOpenQuery();
        }

#endregion
    }
}

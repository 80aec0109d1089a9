/*
 * Builds the text of a PostgreSQL query into the shared field s1 without running it. The query
 * returns, per warehouse, item and cost price, the stock quantity and value as of the date
 * :p_dziens. It also splits that value into four age buckets, kw1 to kw4, by days since the
 * earliest receipt.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgObroty
{
    public partial class MGZALEG : ReportBase
    {
     /// <summary>
     /// Inner rows add quantity for opera '1' and subtract it for '2'. Value also counts '7' as the
     /// difference cena_zc minus cena0 and subtracts cena1 for '9'. Codes '3' and '5' pass the
     /// filter but add nothing. data_p takes the earliest '1' or '9' date and otherwise falls back
     /// to p_dziens plus d3. Age is p_dziens minus data_p. With d0=0, d1=30, d2=60 and d3=90, a
     /// receipt 45 days old lands in kw2 and one 100 days old lands in kw4. A null d3 counts as 0
     /// only in kw4, and rows where both stan and wart are zero are dropped.
     /// </summary>
     public void A41()
     {
         //--------------------------------------
         s1 = @"
            select magazyn, indek, jmiar, nazwa, cena0, stan, data_p, data_r, wart, kw1, kw2, kw3, kw4
            from (
              select rpad(magazyn,4) as magazyn, indek, jmiar, nazwa, cena0,
                     sum(stan) as stan,
                     min(data_p) as data_p,
                     max(data_r) as data_r,
                     sum(wart) as wart,
                     sum(case when (:p_dziens::date)-data_p BETWEEN ( :d0  ) and :d1 then wart else 0.0 end)  as kw1,
                     sum(case when (:p_dziens::date)-data_p BETWEEN ( :d1+1) and :d2 then wart else 0.0 end)  as kw2,
                     sum(case when (:p_dziens::date)-data_p BETWEEN ( :d2+1) and :d3 then wart else 0.0 end)  as kw3,
                     sum(case when (:p_dziens::date)-data_p>coalesce( :d3,0)         then wart else 0.0 end)  as kw4
              from (
                   select magazyn, indek, jmiar, m.nazwa, cena0,
                          sum(case when p.opera='1' then p.ilosc  when p.opera='2' then -p.ilosc else 0 end ) as stan,
                          cena0 as cena,
                          sum(case when p.opera='1' then  round(p.ilosc*p.cena0,2)
                                   when p.opera='2' then -round(p.ilosc*p.cena0,2)
                                   when p.opera='7' then  round(p.ilosc*(p.cena_zc-p.cena0),2)
                                   when p.opera='9' then -round(p.cena1,2)
                                   else 0 end
                             ) as wart,
                          min(case when p.opera='1' or p.opera='9' then data else (:p_dziens::date) + ( :d3 ) end ) as data_p,
                          max(case when p.opera='2' then data else null::date end ) as data_r
                   from mg_velsavik_pozycje p
                   left join mg_velsavik d on d.id=p.id_mg_velsavik
                   left join mg_slin m on m.id=p.id_mg_slin
                   left join mg_magazyny mag on mag.id=d.id_mg_magazyny
                   left join mg_jmiar jmi ON jmi.id=m.id_mg_jmiar
                   WHERE
                         (p.opera ='1' or p.opera ='2' or p.opera ='3' or p.opera ='5' or p.opera ='7' or p.opera ='9')
                         and d.data<=:p_dziens::date and (rok_kal,mc_kal)<=(:rok_kala,:mc_kala)
                   group by  mag.magazyn, m.indek, jmi.jmiar, m.nazwa, p.cena0
               ) x
               group by magazyn, indek, jmiar, nazwa, cena0
             ) x
             where stan<>0.00 or wart<>0.00
             order by magazyn, indek
               ";
     }
    }
}

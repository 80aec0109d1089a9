/*
 * Builds and runs a stock-on-hand query as of a given day, grouped by warehouse, item, unit, name
 * and unit price, with each line's value split into four age bands. A90 assembles the SQL in s1,
 * optionally splices the WarSelekt condition into its filter, binds the ageing limits, the day and
 * the period, then opens the query.
 */
namespace QualaTro.Report.M1.MgObroty {

   public partial class MGZALEG :  QualaTro.Algor.ReportBase{


   public void A90() {
    // Stock adds quantity for opera 1 and subtracts it for 2. Value also adds quantity times
    // (cena_zc - cena0) for 7 and subtracts cena1 for 9. Age is the day minus data_p, the earliest
    // opera 1 or 9 date. Lines with neither take day + d3 as data_p, which lands in a band only if
    // d0 <= -d3. With d0=0, d1=30, d2=60 and d3=90, a line aged 45 days goes to kw2, and one aged
    // 91 goes to kw4. Lines whose summed stock is zero are dropped.
    this.s1=@"
            select magazyn, indek, jmiar, nazwa, cena0, stan, data_p, data_r, coalesce(wart,0), coalesce(kw1,0), coalesce(kw2,0), coalesce(kw3,0), coalesce(kw4,0)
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
                   select coalesce(id_mg_kpr,0) as id_mg_kpr, magazyn, indek, jmiar, max(m.nazwa||coalesce('\n'||m.indek_eto,'')) as nazwa, cena0,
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
                   group by coalesce(id_mg_kpr,0), mag.magazyn, m.indek, jmi.jmiar, m.nazwa, p.cena0
               ) x
               group by coalesce(id_mg_kpr,0), magazyn, indek, jmiar, nazwa, cena0
             ) x
             where stan<>0.00
             order by magazyn, indek
               ";
        // The extra condition is placed first after WHERE and joined to the built-in conditions
        // with AND, so it must be a complete boolean expression.
        if(""!=WarSelekt) {

          this.s1=Replace(s1,@"WHERE",@"WHERE "+WarSelekt+@"  "+@"AND  ");
        }
        SqlSetCommand(s1);
              // The ageing limits are passed as integers because they are compared with a date
              // difference counted in days.
              SqlAddParameter("d0",ToInt(this.d0)); 
              SqlAddParameter("d1",ToInt(this.d1)); 
              SqlAddParameter("d2",ToInt(this.d2)); 
              SqlAddParameter("d3",ToInt(this.d3)); 
              SqlAddParameter("p_dziens",ToString(this.dziens)); 
              // Rows are limited to calendar periods up to and including this year and month,
              // compared as a pair.
              SqlAddParameter("rok_kala",this.rokKala); 
              SqlAddParameter("mc_kala",this.mcKala); 
        SqlOpenQuery(0);
        }

    }
}

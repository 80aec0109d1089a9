/*
 * Builds and runs a query over v_mg_obroty_analiza that totals quantity and four price-based
 * values per item within each CN code over a calendar month range. A90 assembles the SQL, appends
 * a GROUP BY and ORDER BY chosen by nr_sort, splices in WarSelekt, then binds the range bounds and
 * opens the query.
 */
using QualaTro.Algor;
             

namespace QualaTro.Report.M1.MgAkcyzaNc 
{
     public partial class FASA01CN : ReportBase
      {
          public void A90()
           {
                // Three value columns use ilosc_przel instead of ilosc when jmiar2 is set, and
                // each row's product is rounded to 2 places before summing. The tuple BETWEEN
                // compares year first, then month, so a range of 2023-11 to 2024-02 also includes
                // 2023-12.
                s1 = @"
                   select
                          rpad(indek,14) as indek,
                          coalesce(text_one(nazwa),'') as nazwa,
                          jmiar,
                          sum(ilosc) as ilosc,
                          sum(round(cena0*ilosc,2)) as wart0,
                          sum(case when jmiar2 is not null then round(cena1*ilosc_przel,2)  else round(cena1*ilosc,2)  end) as wart1,
                          sum(case when jmiar2 is not null then round(cena2n*ilosc_przel,2) else round(cena2n*ilosc,2) end) as wart2n,
                          sum(case when jmiar2 is not null then round(cena2b*ilosc_przel,2) else round(cena2b*ilosc,2) end) as wart2b,
            			blok_raport,
                          spzap,
                          rpad(coalesce(kod_cn,''),10) as kod_cn
                   from v_mg_obroty_analiza
                   WHERE (coalesce(rejestr,'')<>'' or substr(typdo,1,3)='WZK') and opera='2'
                          and (spr_rok_kal,spr_mc_kal)  BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            	";

                // An empty nr_sort sorts by CN code, then item.
                if (IsEmpty(nr_sort)) s1 += "  GROUP BY kod_cn,indek, jmiar, blok_raport, spzap order by kod_cn,indek ";
                else{
                   n_sort=ToInt(nr_sort);
                   if (n_sort==2)  s1 += " GROUP BY kod_cn,indek, jmiar, nazwa, blok_raport, spzap order by nazwa ";
                   else  if  (n_sort==3)  s1 += " GROUP BY kod_cn,indek, jmiar, blok_raport, spzap order by ilosc desc ";
                     else  if (n_sort==4) s1 += " GROUP BY kod_cn,indek, jmiar, blok_raport, spzap order by wart2n desc ";
                       else  s1 += " GROUP BY kod_cn,indek, jmiar, blok_raport, spzap order by kod_cn, indek ";
                };
               n_uklad=1;
               // The extra filter is placed right after WHERE and joined with AND, ahead of the
               // fixed conditions.
               if(WarSelekt!="") s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");

               SqlSetCommand(s1);
               // The range bounds are bound after SqlSetCommand and before SqlOpenQuery runs the
               // query.
               SqlAddParameter("a_rok", rokKala);
               SqlAddParameter("a_mc", mcKala);
               SqlAddParameter("b_rok", rokKalb);
               SqlAddParameter("b_mc", mcKalb);
               SqlOpenQuery();


          }
      }
}

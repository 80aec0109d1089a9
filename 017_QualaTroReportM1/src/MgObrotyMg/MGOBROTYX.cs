/*
 * Builds one SQL statement over warehouse document lines within a period range and opens it as the
 * report's result set. The outer select list, grouping and sort order come from the c_field,
 * c_group and c_sort strings. An optional WarSelekt filter is spliced into the inner WHERE. The
 * six period bounds are then bound as parameters before the query is opened.
 */
using QualaTro.Algor;
using System;
using System.Linq;

namespace QualaTro.Report.M1.MgObrotyMg
{
   public partial class MGOBROTYX : ReportBase
    {
       public void A90()
       {  //przygotowanie tabeli
           // The inner subquery pads key columns to fixed widths so text grouping and sorting line
           // up; for example month 3 becomes " 3" and sorts before "12". A missing value becomes
           // an all-space field rather than null.
           s1 = @" select
            	   " + c_field + @"
                    from ( select lpad(d.rok_kal::text,4,' ') as rok_kal,
                                  lpad(d.mc_kal::text,2,' ') as mc_kal,
                                  rpad(coalesce(r.rejestr,''),3,' ') as rejestr,
                                  rpad(coalesce(s.nr_faktury::text,''),20,' ') as nr_faktury,
                                  rpad(coalesce(velsavik.typdo,''),8,' ') as typdo,
                                  rpad(coalesce(mag.magazyn,''),3,' ') as magazyn,
                                  rpad(coalesce(d.numer::text,''),10,' ') as numer,
                                  p.id_mg_slin,
                                  rpad(coalesce(nr_seryjny,''),20,' ') as nr_seryjny,
                                  rpad(coalesce(d_waznosci::text,''),12,' ') as d_waznosci,
                                  s.zlepr, s.id_kontr_perso,
                                  rpad(coalesce(p.konto,d.konto,''),16,' ') as konto,
                                  rpad(coalesce(p.pkwiu,''),20,' ') as pkwiu,
                                  coalesce(su.nr_boczny,su.nr_rejestracyjny,'') as nr_boczny,
                                  ilosc,
                                  cena0,
                                  ilosc_przel,
                                  coalesce(cena2,cena3) as cena2,
                                  round(cena0*ilosc,2)                       as k_wart,
                                  round(coalesce(cena2,cena3)*ilosc_przel,2) as s_wart
                           from mg_velsavik d
                           join mg_dowody velsavik on velsavik.id=d.id_mg_dowody
                           join mg_velsavik_pozycje p on p.id_mg_velsavik=d.id
                           join mg_magazyny mag on mag.id=d.id_mg_magazyny
                           left join mg_sprzedaz s on s.id=d.id_mg_sprzedaz
                           left join mg_rejestry r on r.id=s.id_mg_rejestry
                           left join mg_slin sl on sl.id=p.id_mg_slin
                           LEFT JOIN kontr_perso k_p ON k_p.id = s.id_kontr_perso AND k_p.kp::text = s.zlepr::text
                           LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
                           LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                           left join zallelor_slurz su on su.id=coalesce(p.id_zallelor_slurz,d.id_zallelor_slurz)
                           WHERE (d.rok_kal,d.ksiegi,d.mc_kal) between (:rok_kala,:ksiegia,:mc_kala) and (:rok_kalb,:ksiegib,:mc_kalb)
                          ) x
                     left join mg_slin sl on sl.id=x.id_mg_slin
                     left join mg_jmiar jm on jm.id=sl.id_mg_jmiar
                     LEFT JOIN kontr_perso k_p ON k_p.id = x.id_kontr_perso AND k_p.kp::text = x.zlepr::text
                     LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
                     LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                     group by " + c_group + @"
                     order by " + c_sort;

           // Replace is case-sensitive and the statement has only one upper-case WHERE, the inner
           // one. The filter is therefore ANDed into the subquery and can use the d, p, s and mag
           // aliases.
           if (WarSelekt != "") s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");

           SqlSetCommand(s1);
           // Parameter names must match the :name placeholders in the statement above.
           SqlAddParameter("rok_kala", rokKala);
           SqlAddParameter("mc_kala", mcKala);
           SqlAddParameter("rok_kalb", rokKalb);
           SqlAddParameter("mc_kalb", mcKalb);
           SqlAddParameter("ksiegia", ksiegia);
           SqlAddParameter("ksiegib", ksiegib);
           SqlOpenQuery(0, null);

       }
   }
}

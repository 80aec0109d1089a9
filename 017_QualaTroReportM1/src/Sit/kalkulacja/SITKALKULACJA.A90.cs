/*
 * Builds the data set for the equipment costing report for the chosen year and month. A90 first
 * calls the database function zallelor_stany with that year and month, then runs one query over
 * the zallelor_stany table. The query returns one row per equipment item, with parallel arrays of
 * labels, month values and year-to-date values. Optional text filters are spliced into the query's
 * outer WHERE before it runs.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.Sit.kalkulacja
{
   /// <summary>Raport do tworzenia opracowań zbiorczego kalkulacyjnego
   /// 
   ///</summary>
   public partial class SITKALKULACJA : ReportBase
   {
      /// <summary>
      /// The opening checks fill rokKala, mcKala, arok and amc from rokKal, mcKal, rok and mc. The
      /// SQL parameters are then bound from roka and mca, not from these four variables.
      /// </summary>
      public void A90()
      {
         // The value is replaced only when its text equals the variable's own name.
         if( ToString(rokKala) == "rokKala" )
            rokKala = rokKal;

         if( ToString(mcKala) == "mcKala" )
            mcKala = mcKal;

         if( ToString(arok) == "arok" )
            arok = rok;

         if( ToString(amc) == "amc" )
            amc = mc;

         // This call goes through SqlOpenDml and finishes before the report query, which then
         // reads the zallelor_stany table for the same year and month. Both values are cast to
         // smallint on the SQL side.
         SqlSetCommand("select zallelor_stany(:_rok::smallint, :_mc::smallint)");
         SqlAddParameter("_rok", (roka));
         SqlAddParameter("_mc",(mca));

         // The function call runs as a DML statement, so it returns no rows for the report.
         SqlOpenDml();
         // The inner query groups zallelor_stany rows by equipment for year :_rok and months 1 to
         // :_mc. Columns with the m_ prefix add only rows where mc equals :_mc; the others add the
         // whole range. With :_mc = 3, wart_rok sums months 1 to 3 and wart_mc sums only month 3.
         // Wynik is przerob minus k_razem. lp, napis, wart_mc and wart_rok each hold 30 entries,
         // and the same index refers to the same item in all four. The inner join to st2 keeps
         // only equipment that has a row for exactly :_mc and supplies that month's gp_ fields.
         // dnit lists one weekday abbreviation per day of the month, using DOW values 0 (Nd) to 6
         // (So). The outer clause is written as WHERE TRUE so that filters can be inserted in
         // front of TRUE.
         s1 = @" 
            select array[su.opis, nr_rejestracyjny,rodz_paliwa||' : '||coalesce(rodz_paliwa2,''),nr_boczny,str.nrinw,'Gr='||coalesce(grupa_urz,'')||'    Dz='||coalesce(grupa_dzial,'') ] as parametry,
                   array[   1, 2, 3, 4, 5,
                            6, 7, 8,
                            9,10,11,
                           12,13,14,15,16,17,
                           18,19,20,21,
                           22,23,24,25,26,
                           27,28,29,30 ] as lp,
                   array[ 'Paliwo 1 '||coalesce(rodz_paliwa,'')||' [l]' , 'Paliwo 2 '||coalesce(rodz_paliwa2,'')||' [l]',           'w tym dodatki [l]','Paliwo 1 tankowane [l]','Paliwo 2 tankowane [l]',
                          'Praca efektywna ewidencyjna [g]', 'Postój płatny ewidencyjny [g]'               , 'Przebieg [km]',
                          'Praca efektywna fakturowana [g]', 'Postój płatny fakturowany [g]'               , 'Inne il.fakt.[jm]',
                          'Koszt paliwa ', 'Koszt paliwa tank.',  'Materiał',               'Płaca operatora',       'Usługi obce',      'Koszty SiT z rozlicz.',
                          'Warsztat materiał',     'Warsztat robocizna',     'Warsztat - usługi obce','Warsztat Skotniki',
                          'Amortyzacja',           'Podatek',                'Ubezpieczenie',         'Koszty ogólne',    'Koszty zarządu',
                          'Razem koszty',          'Przerób',                'Wynik' , 'Dni wykorzystania'        ] as napis,
                   array[ m_il_paliwo1,m_il_paliwo2,m_il_dodatki,m_il_paliwo1tan,m_il_paliwo2tan,
                          m_godz_efektywnych,m_godz_postoju_platnego,m_przebieg_ogolem,
                          m_godz_efekt_f,m_godz_postoj_f,m_godz_inne_f,
                          m_wart_paliwa, m_wart_paliwatan,  m_sit_mat_fz, m_sit_place,m_sit_usl_fz,m_sit_fx,
                          m_warszt_mat,m_warszt_rob,m_warszt_usl,m_warszt_skot,
                          m_amortyzacja, m_podatek, m_ubezpieczenie, m_k_ogolne, m_k_zarzadu,
                          m_k_razem, m_przerob, m_k_wynik, m_dni_wykorz] as wart_mc,
                   array[ il_paliwo1,il_paliwo2,il_dodatki,il_paliwo1tan,il_paliwo2tan,
                          godz_efektywnych,godz_postoju_platnego,przebieg_ogolem,
                          godz_efekt_f,godz_postoj_f,godz_inne_f,
                          wart_paliwa, wart_paliwatan,  sit_mat_fz, sit_place,sit_usl_fz,sit_fx,
                          warszt_mat,warszt_rob,warszt_usl,warszt_skot,
                          amortyzacja, st.podatek, st.ubezpieczenie, k_ogolne, k_zarzadu,
                          k_razem, przerob, k_wynik, dni_wykorz] as wart_rok,
                   gp_ilosc,
                   gp_efektywnych,
                   gp_postoju_platnego,
                   aid_zallelor_slurz2,
                   ( select comma_concat(case when dt=0 then 'Nd' when dt=1 then 'Pn' when dt=2 then 'Wt' when dt=3 then 'Śr' when dt=4 then 'Cz' when dt=5 then 'Pi' when dt=6 then 'So' end )
                     from ( SELECT  EXTRACT(DOW FROM (:_rok::text||'-'||:_mc::text||'-1')::date+d-1) as dt FROM generate_series(1,place.MaxDay(:_rok::smallint,:_mc::smallint)) as d ) d
                   ) as dnit
            from (
                   select id_zallelor_slurz,
                          sum(case when mc=:_mc then coalesce(il_paliwo1,0.0) else 0.0 end) as m_il_paliwo1,
                          sum(case when mc=:_mc then coalesce(il_paliwo2,0.0) else 0.0 end) as m_il_paliwo2,
                          sum(case when mc=:_mc then coalesce(il_dodatki,0.0) else 0.0 end) as m_il_dodatki,
                          sum(case when mc=:_mc then coalesce(il_paliwo1tan,0.0) else 0.0 end) as m_il_paliwo1tan,
                          sum(case when mc=:_mc then coalesce(il_paliwo2tan,0.0) else 0.0 end) as m_il_paliwo2tan,
                          sum(case when mc=:_mc then coalesce(godz_efektywnych,0.0) else 0.0 end) as m_godz_efektywnych,
                          sum(case when mc=:_mc then coalesce(godz_postoju_platnego,0.0) else 0.0 end) as m_godz_postoju_platnego,
                          sum(case when mc=:_mc then coalesce(przebieg_ogolem,0.0) else 0.0 end) as m_przebieg_ogolem,
                          sum(case when mc=:_mc then coalesce(godz_efekt_f,0.0) else 0.0 end) as m_godz_efekt_f,
                          sum(case when mc=:_mc then coalesce(godz_postoj_f,0.0) else 0.0 end) as m_godz_postoj_f,
                          sum(case when mc=:_mc then coalesce(godz_inne_f,0.0) else 0.0 end) as m_godz_inne_f,
                          sum(case when mc=:_mc then coalesce(wart_paliwa,0.0) else 0.0 end) as m_wart_paliwa,
                          sum(case when mc=:_mc then coalesce(wart_paliwatan,0.0) else 0.0 end) as m_wart_paliwatan,
                          sum(case when mc=:_mc then coalesce(sit_mat_fz,0.0) else 0.0 end) as m_sit_mat_fz,
                          sum(case when mc=:_mc then coalesce(sit_place,0.0) else 0.0 end) as m_sit_place,
                          sum(case when mc=:_mc then coalesce(sit_usl_fz,0.0) else 0.0 end) as m_sit_usl_fz,
                          sum(case when mc=:_mc then coalesce(sit_mat_fx,0.0)+coalesce(sit_usl_fx,0.0)+coalesce(przerzut_sprz,0.0) else 0.0 end) as m_sit_fx,
                          sum(case when mc=:_mc then coalesce(warszt_mat,0.0) else 0.0 end) as m_warszt_mat,
                          sum(case when mc=:_mc then coalesce(warszt_rob,0.0) else 0.0 end) as m_warszt_rob,
                          sum(case when mc=:_mc then coalesce(warszt_usl,0.0) else 0.0 end) as m_warszt_usl,
                          sum(case when mc=:_mc then coalesce(warszt_skot,0.0) else 0.0 end) as m_warszt_skot,
                          sum(case when mc=:_mc then coalesce(amortyzacja,0.0) else 0.0 end) as m_amortyzacja,
                          sum(case when mc=:_mc then coalesce(st.podatek,0.0) else 0.0 end) as m_podatek,
                          sum(case when mc=:_mc then coalesce(st.ubezpieczenie,0.0) else 0.0 end) as m_ubezpieczenie,
                          sum(case when mc=:_mc then coalesce(k_ogolne,0.0) else 0.0 end) as m_k_ogolne,
                          sum(case when mc=:_mc then coalesce(k_zarzadu,0.0) else 0.0 end) as m_k_zarzadu,
                          sum(case when mc=:_mc then coalesce(k_razem,0.0) else 0.0 end) as m_k_razem,
                          sum(case when mc=:_mc then coalesce(przerob,0.0) else 0.0 end) as m_przerob,
                          sum(case when mc=:_mc then coalesce(przerob,0.0)-coalesce(k_razem,0.0) else 0.0 end) as m_k_wynik,
                          sum(case when mc=:_mc then coalesce(dni_wykorz,0.0) else 0.0 end) as m_dni_wykorz,
                          sum(coalesce(il_paliwo1,0.0)) as il_paliwo1,
                          sum(coalesce(il_paliwo2,0.0)) as il_paliwo2,
                          sum(coalesce(il_paliwo1tan,0.0)) as il_paliwo1tan,
                          sum(coalesce(il_paliwo2tan,0.0)) as il_paliwo2tan,
                          sum(coalesce(il_dodatki,0.0)) as il_dodatki,
                          sum(coalesce(godz_efektywnych,0.0)) as godz_efektywnych,
                          sum(coalesce(godz_postoju_platnego,0.0)) as godz_postoju_platnego,
                          sum(coalesce(przebieg_ogolem,0.0)) as przebieg_ogolem,
                          sum(coalesce(godz_efekt_f,0.0)) as godz_efekt_f,
                          sum(coalesce(godz_postoj_f,0.0)) as godz_postoj_f,
                          sum(coalesce(godz_inne_f,0.0)) as godz_inne_f,
                          sum(coalesce(wart_paliwa,0.0)) as wart_paliwa,
                          sum(coalesce(wart_paliwatan,0.0)) as wart_paliwatan,
                          sum(coalesce(sit_mat_fz,0.0)) as sit_mat_fz,
                          sum(coalesce(sit_place,0.0)) as sit_place,
                          sum(coalesce(sit_usl_fz,0.0)) as sit_usl_fz,
                          sum(coalesce(sit_mat_fx,0.0)+coalesce(sit_usl_fx,0.0)+coalesce(przerzut_sprz,0.0)) as sit_fx,
                          sum(coalesce(warszt_mat,0.0)) as warszt_mat,
                          sum(coalesce(warszt_rob,0.0)) as warszt_rob,
                          sum(coalesce(warszt_usl,0.0)) as warszt_usl,
                          sum(coalesce(warszt_skot,0.0)) as warszt_skot,
                          sum(coalesce(amortyzacja,0.0)) as amortyzacja,
                          sum(coalesce(st.podatek,0.0)) as podatek,
                          sum(coalesce(st.ubezpieczenie,0.0)) as ubezpieczenie,
                          sum(coalesce(k_ogolne,0.0)) as k_ogolne,
                          sum(coalesce(k_zarzadu,0.0)) as k_zarzadu,
                          sum(coalesce(k_razem,0.0)) as k_razem,
                          sum(coalesce(przerob,0.0)) as przerob,
                          sum(coalesce(przerob,0.0)-coalesce(k_razem,0.0)) as k_wynik,
                          sum(coalesce(dni_wykorz,0.0)) as dni_wykorz
                   from zallelor_stany st
                   where rok=:_rok and mc<=:_mc
                   group by id_zallelor_slurz
                 ) st
            join zallelor_slurz su on su.id=st.id_zallelor_slurz
            left join st_stewi str on str.id=su.id_st_stewi
            join ( select id_zallelor_slurz,gp_ilosc, gp_efektywnych, gp_postoju_platnego, aid_zallelor_slurz2
                   from zallelor_stany
                   where rok=:_rok and mc=:_mc
                 ) st2 on st2.id_zallelor_slurz=st.id_zallelor_slurz
            WHERE TRUE
            order by nr_boczny
            ";
         // This line inserts the user's selection before the existing TRUE. For example, a filter
         // f gives WHERE f AND  TRUE.
         if( WarSelekt != "" ) s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
         // This block applies when the "working equipment only" checkbox is set. Its condition
         // goes in front of any earlier filter. With a filter f already in place, the clause
         // becomes WHERE (s2) AND  f AND  TRUE.
         if( b_praca == true) 
			{ 
			// The condition uses the m_ aliases of the grouped subquery, so only activity in the
			// chosen month counts. An item is kept when it has any effective hours, any paid
			// standby or any mileage in that month.
			s2 = " m_godz_efektywnych<>0.0 or m_godz_postoju_platnego<>0.0 or m_przebieg_ogolem<>0.0 "; 
			// The parentheses keep the ORs together, so they do not mix with the AND chain that
			// follows.
			s1 = Replace(s1, "WHERE", "WHERE (" + s2 + ") AND ");
			}
         // The same :_rok and :_mc placeholders are used in the aggregation, in the st2 month join
         // and in the weekday list. The two bindings below therefore serve all of them.
         SqlSetCommand(s1);
         SqlAddParameter("_rok", roka);
         SqlAddParameter("_mc",mca);

         // This opens the assembled query. Its rows are the report's data, and each row holds the
         // arrays for one piece of equipment ordered by nr_boczny.
         SqlOpenQuery();
     }
   }
}

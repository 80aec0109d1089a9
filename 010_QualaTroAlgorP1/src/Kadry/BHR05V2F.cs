/*
 * Refreshes the harmbza rows for one accounting month within the current branch filter. It takes
 * the month from the okr_zatr field, refuses months before the P1 module's calendar month, then
 * runs two set-based database updates and refreshes the HR05V2BZ grid.
 */
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry
{
    public class BHR05V2F : AlgorBase
    {
        public void A00()
        {
            // An empty id means no record is selected, so nothing runs.
            T = (object[])ReadField("id", "okr_zatr");

            if (IsEmpty(T[0]))
            {
                return;
            }


            // For a value like "2024-03", characters 0–3 give year 2024 and characters 5–6 give
            // month 3.
            _rok = ToInt(Substring(T[1], 0, 4));
            _mc = ToInt(Substring(T[1], 5, 2));

            // The tuple comparison is lexicographic: period (2024,3) against the module's (2024,4)
            // yields true, so the earlier month is blocked.
            SqlSetCommand(" SELECT (:r::int2,:m::int2) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ");

            SqlAddParameter("r", _rok);
            SqlAddParameter("m", _mc);
            SqlOpenQuery();
            K = (object[])ReadSelect();

            if (K[0])
            {
                ShowM("W archiwalnych miesiącach nie można aktualizować", "Kadry");
                return;
            }

            // Calls update_urlopy once per harmbza row of the month, skipping contracts already on
            // a payroll list whose status is true.
            s1  = @"
            		SELECT kadry.update_urlopy(rok::smallint, mc::smallint,null::text,id_ka_umowy::bigint)
            		FROM ka_harmbza 
                    WHERE rok=:_rok::int2 AND mc=:_mc::int2 and where_oddzial(oddzial::text,oddzial()::text)
            		    and not exists (select sp.id 
                                        from pl_listy_spec sp
            					        left join pl_listy l on l.id=sp.id_pl_listy
            					        where sp.id_ka_umowy=ka_harmbza.id_ka_umowy and sp.rok=:_rok::int2 AND sp.mc=:_mc::int2 and coalesce(l.status,false)=true)
            	  ";

            SqlSetCommand(s1);

            SqlAddParameter("_rok", _rok);
            SqlAddParameter("_mc", _mc);
            SqlOpenDml();

            // Same filter, but it also skips contracts that have a ka_kurch row for that month.
            s1  = @"
            		SELECT place.harmbza_update2(rok,mc,id_ka_umowy) 
                    FROM ka_harmbza 
                    WHERE rok=:_rok::int2 AND mc=:_mc::int2  and where_oddzial(oddzial::text,oddzial()::text)
            			and not exists (select sp.id 
                                        from pl_listy_spec sp
            							left join pl_listy l on l.id=sp.id_pl_listy
            							where sp.id_ka_umowy=ka_harmbza.id_ka_umowy and sp.rok=:_rok::int2 AND sp.mc=:_mc::int2 and coalesce(l.status,false)=true)
            			and not exists (select 1 
                                        from ka_kurch ku
            							where ku.id_ka_umowy=ka_harmbza.id_ka_umowy and ku.rok=:_rok::int2 AND ku.mc=:_mc::int2)
            		";


            SqlSetCommand(s1);
            SqlAddParameter("_rok", _rok);
            SqlAddParameter("_mc", _mc);
            SqlOpenDml();

            // Reloads the grid so the updated rows are shown.
            GridRefresh("HR05V2BZ");

            ShowM("Aktualizacja zakończona", "Kadry");
        }
    }
}

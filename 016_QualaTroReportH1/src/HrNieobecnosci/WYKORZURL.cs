/*
 * Builds and runs a query that totals, for each employment contract, the leave entries booked for
 * year a_rok up to month a_mc. It reports the days, hours and minutes used and still remaining.
 * A90 writes the SQL into s1 and swaps the sortuj placeholder for an ordering expression chosen
 * from sort. It then splices WarSelekt into the outer WHERE if that is set, passes the text to
 * SqlSetCommand, binds rokKala and mcKala, and opens the query. All text edits must come before
 * SqlSetCommand, because later reassignments of the string s1 would not reach the command.
 */
#region

using QualaTro.Algor;

#endregion

namespace QualaTro.Report.H1.HrNieobecnosci
{
    // ReSharper disable once InconsistentNaming
    public partial class WYKORZURL : ReportBase
    {
        /// <summary>
        /// Reads the members sort, WarSelekt, rokKala and mcKala, so they must be set before the
        /// call.
        /// </summary>
        public void A90()
        {
            // The inner query sorts each leave row by rodzaj: Z goes to dni_z/min_z, N or D to
            // dni_n/min_n, and W is added to dni_w/min_w while K is subtracted, with minutes taken
            // as hours*60 plus minutes. The outer query tests Z minutes against W minutes, taking
            // each row's min_w as an absolute value. With min_z 600 and min_w 900 the difference
            // is -300, so it reports godz_zal 10 and godz_biez 5. With min_z 1000 the difference
            // is 100, so it reports godz_zal 15 and leaves remaining at 0. Because the WHERE tests
            // slo.limit_wspol, contracts without matching leave rows drop out.
            s1 = @"
            	SELECT
            		nr_prac,
            		nazwisko,
            		imie,
            		limit_wspol,
            		case when ((sum(min_z) - sum(case when min_w >0.0 then min_w else -min_w end)) <= 0.0) then sum(dni_z)::integer else sum(dni_w)::integer end as dni_zal,
            		case when ((sum(min_z) - sum(case when min_w >0.0 then min_w else -min_w end)) <= 0.0) then floor(sum(min_z)/60)::integer else floor(sum(min_w)/60)::integer end  as godz_zal,
            		case when ((sum(min_z) - sum(case when min_w >0.0 then min_w else -min_w end)) <= 0.0) then mod(sum(min_z),60)::int2 else mod(sum(min_w),60)::integer end as min_zal,
            		case when ((sum(min_z) - sum(case when min_w >0.0 then min_w else -min_w end)) <= 0.0) then (sum(dni_w)-sum(dni_z))::integer else 0 end as dni_n,
            		case when ((sum(min_z) - sum(case when min_w >0.0 then min_w else -min_w end)) <= 0.0) then floor((sum(min_w)-sum(min_z))/60)::integer else 0 end as godz_biez,
            		case when ((sum(min_z) - sum(case when min_w >0.0 then min_w else -min_w end)) <= 0.0) then mod(sum(min_w) - sum(min_z),60)::integer else 0 end as min_biez,
                      kategoria,
            		dzial,
            		sort,
            		prdz2,
            		etatc
            	FROM (
            			SELECT
            				um.id as sort,
                                case when per.prac='A' then true else false end as prac,dzial,grupa_st,
            				coalesce(slo.limit_wspol,1::varchar) as limit_wspol,um.d_end,
            				per.nr_prac as nr_prac,
            				per.nazwisko,
            				per.imie,
            				url.kuide,
            				rodzaj,
            				case when trim(url.rodzaj)='Z' then coalesce(dni_robocz,0) else 0 end as dni_z,
            				case when trim(url.rodzaj)='Z' then coalesce(coalesce(godz_robocz*60,0)+coalesce(min_robocz,0),0) else 0 end as min_z,
            				case when (trim(url.rodzaj)='N' OR trim(url.rodzaj)='D') then coalesce(dni_robocz,0) else 0 end as dni_n,
            				case when (trim(url.rodzaj)='N' OR trim(url.rodzaj)='D') then coalesce(coalesce(godz_robocz,0)*60+coalesce(min_robocz,0),0) else 0 end as min_n,
            				case when trim(url.rodzaj)='W' then coalesce(dni_robocz,0) else 0 end
            				+ case when trim(url.rodzaj)='K' then coalesce(-dni_robocz,0) else 0 end as dni_w,
            				case when trim(url.rodzaj)='W' then coalesce(coalesce(godz_robocz*60,0)+coalesce(min_robocz,0),0) else 0 end
            				+ case when trim(url.rodzaj)='K' then coalesce(coalesce(-godz_robocz*60,0)+coalesce(-min_robocz,0),0) else 0 end as min_w,
                               (select kategoria from ka_angaze ang where ang.id_ka_umowy=um.id order by d_angazu desc limit 1) as kategoria,
            				mp.prdz2,
            				etatc
            			FROM ka_umowy um
            			JOIN ka_perso per ON per.id = um.id_ka_perso
            			LEFT JOIN (select distinct on (id_ka_umowy) id_ka_umowy,etatc,kategoria
            					from ka_angaze uw
            					where extract('year' from d_angazu)<=:a_rok
            					order by id_ka_umowy,d_angazu DESC) a on a.id_ka_umowy=um.id
             			LEFT JOIN ka_urlopy url ON url.id_ka_umowy = um.id and url.rok_w=:a_rok and (url.mc_w<=:a_mc or url.mc_w is null)
            			left JOIN ka_kcslow slo ON slo.kuide = url.kuide
            			LEFT JOIN ka_miejsce_prac mp on mp.id = um.id_ka_miejsce_prac
            			left join
            			(SELECT dz.kods, dz.opis  FROM ka_slownik s
            			   	 LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik
            			 		 AND s.kods::text = 'DZIAŁ'::text) sp ON um.dzial::text = sp.kods::text
            			where kadry.where_dzial(sp.kods||' '||sp.opis::text) and slo.limit_wspol~'1|2'
            		 ) x
                 WHERE true
            	group by x.nr_prac,x.nazwisko,x.imie,x.limit_wspol,x.kategoria,x.dzial,x.prdz2,x.etatc,x.sort
            	ORDER BY sortuj
            	";
            // Each key pads its text columns to a fixed width with rpad, so the joined string
            // sorts column by column. The contract id, padded on the left to 10, breaks ties, and
            // limit_wspol orders last.
            if (IsEmpty(sort))
            {
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,40)||lpad(sort::text,10),limit_wspol");
            }
            else
            {
                // E orders by employee number instead of surname.
                if (sort == "E")
                {
                    s1 = Replace(s1, "sortuj", "rpad(nr_prac::text,40)||lpad(sort::text,10),limit_wspol ");
                }
                else
                {
                    if (sort == "N")
                    {
                        s1 = Replace(s1, "sortuj", "rpad(nazwisko,40)||lpad(sort::text,10),limit_wspol ");
                    }
                    else
                    {
                        // D groups by dzial, padded to 6, and then by surname.
                        if (sort == "D")
                            s1 = Replace(s1, "sortuj",
                                "rpad(dzial,6)||rpad(nazwisko,40)||lpad(sort::text,10),limit_wspol ");
                        else
                        {
                            // M groups by prdz2, padded to 6, and then by surname.
                            if (sort == "M")
                                s1 = Replace(s1, "sortuj",
                                    "rpad(prdz2::text,6)||rpad(nazwisko,40)||lpad(sort::text,10),limit_wspol ");
                            else
                            {
                                // Any unrecognised value falls back to surname order, the same as
                                // an empty value or N.
                                s1 = Replace(s1, "sortuj", "rpad(nazwisko,40)||lpad(sort::text,10),limit_wspol ");
                            }
                        }
                    }
                }
            }

            // The condition is inserted after the outer WHERE and before true, so it must be a
            // boolean expression over the columns of x, and it filters rows before grouping.
            if (WarSelekt != "") s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            SqlSetCommand(s1);
            // a_rok limits both the leave rows and the engagement subquery, which picks the latest
            // engagement in or before that year. a_mc keeps months up to that value, and rows with
            // no month are also kept.
            SqlAddParameterT<short>("a_rok", rokKala);
            SqlAddParameterT<short>("a_mc", mcKala);
            SqlOpenQuery(0, null);
        }
    }
}

/*
 * Builds and runs a yearly leave summary query. For each contract it totals the working days,
 * hours and minutes of leave records, split into 'Z' and 'N' columns, adds the two into combined
 * totals, and labels each row type A or B from the leave code's limit setting. The query text is
 * assembled first, then its ORDER BY placeholder and optional extra filter are substituted, and
 * only then are the parameters bound and the query opened.
 */
namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class BOURLOP: QualaTro.Algor.ReportBase
    {
        public void A90() {
			// The inner subquery takes each contract's most recent engagement dated in or before
			// the report year, and routes each leave row's days, hours and minutes into the Z or N
			// columns by its trimmed kind. The outer query then carries whole hours out of the
			// minute totals: 40 Z minutes plus 35 N minutes gives 75, so one extra hour and 15
			// remaining minutes.
			s1 = @"
        	SELECT
        	     	nr_prac,
			nazwisko,
			imie,
			etatc,
			dzial
			,typ
			,sum(dni_robocz_z)::int2
			,sum(godz_robocz_z)::int2
			,sum(min_robocz_z)::int2
			,sum(dni_robocz_n)::int2
			,sum(godz_robocz_n)::int2
			,sum(min_robocz_n)::int2
			,sum(dni_robocz_z)::int2+sum(dni_robocz_n)::int2
			,sum(godz_robocz_z)::int2+sum(godz_robocz_n)::int2+(sum(min_robocz_z)::int2+sum(min_robocz_n)::int2)/60
			,(sum(min_robocz_z)::int2+sum(min_robocz_n)::int2)%60
                                    ,kategoria
			,prdz2
        	FROM (
        		SELECT
        		               case when per.prac='A' then true else false end as prac,
        		               um.d_end,
        		               per.nr_prac as nr_prac,
        		               per.nazwisko,
        		               per.imie,
        		               dzial,
        		               grupa_st,
        		               case when coalesce(sl.limit_wspol,'1')='1' then 'A' else 'B' end as typ,
        		               case when trim(url.rodzaj)='Z' then coalesce(dni_robocz,0)
			   				else 0 end as dni_robocz_z,
			   			case when trim(url.rodzaj)='Z' then coalesce(godz_robocz,0)
			   				else 0 end as godz_robocz_z,
			     		case when trim(url.rodzaj)='Z' then coalesce(min_robocz,0)
			   				else 0 end as min_robocz_z,
			   			case when trim(url.rodzaj)='N' then coalesce(dni_robocz,0)
			   				else 0 end as dni_robocz_n,
			   			case when trim(url.rodzaj)='N' then coalesce(godz_robocz,0)
			   				else 0 end as godz_robocz_n,
			   			case when trim(url.rodzaj)='N' then coalesce(min_robocz,0)
			   				else 0 end as min_robocz_n,
			     		etatc,
        		               kategoria,
        		               mp.prdz2,
        		               um.id
        		FROM ka_umowy um
		    	JOIN ka_perso per ON per.id = um.id_ka_perso
			LEFT JOIN (select distinct on (id_ka_umowy) id_ka_umowy,etatc,kategoria
					from ka_angaze uw
					where extract('year' from d_angazu)<=:a_rok
					order by id_ka_umowy,d_angazu DESC) a on a.id_ka_umowy=um.id
			LEFT JOIN  ka_urlopy url ON url.id_ka_umowy = um.id
            	left join ka_kcslow sl on sl.kuide=url.kuide
            	LEFT JOIN ka_miejsce_prac mp on mp.id = um.id_ka_miejsce_prac
                        left join
            			(SELECT dz.kods, dz.opis  FROM ka_slownik s
            			   	 LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik
            			 		 AND s.kods::text = 'DZIAŁ'::text) sp ON um.dzial::text = sp.kods::text
            		where kadry.where_dzial(sp.kods||' '||sp.opis::text) and
            			(url.rodzaj = 'N' or url.rodzaj = 'Z' or url.kod='D' or url.kod='K')
            		 AND rok_w = :a_rok and sl.limit_wspol~'1|2'
            			 ) x
                                WHERE true
        	GROUP BY x.id,x.nr_prac,x.nazwisko,x.imie,x.etatc,x.typ,dzial,prdz2,grupa_st,kategoria
        	ORDER BY sortuj
        	";

			// The word sortuj in the query text stands in for the ORDER BY list; empty, N and
			// unrecognised sort codes all order by surname, then type.
			if (IsEmpty(sort)) {
				s1 = Replace(s1, "sortuj", "nazwisko,typ");
			}
			else if (sort=="E") {
				s1 = Replace(s1, "sortuj", "nr_prac,typ ");
			}
			else if (sort=="N") {
				s1 = Replace(s1, "sortuj", "nazwisko,typ ");
			}
			else if (sort=="D") {
				// D puts department first, so rows of one department stay together.
				s1 = Replace(s1, "sortuj", "dzial,nazwisko,typ ");
			}
			else {
				s1 = Replace(s1, "sortuj", "nazwisko,typ ");
			}
 			// The outer WHERE true gives the extra selection a place to be spliced, producing
 			// WHERE condition AND true.
 			if (WarSelekt != "")
			{s1 = Replace(s1, "WHERE", "WHERE "+WarSelekt+" AND ");}
			// The command text is handed over only after every substitution above, so the
			// placeholder is gone when the query runs.
			SqlSetCommand(s1);
			// The year parameter feeds both the leave-year filter and the engagement date cutoff
			// inside the query.
			SqlAddParameterT<short>("a_rok",rokKala);
			SqlAddParameterT<short>("a_mc",mcKala);
			SqlOpenQuery();
	    }
	}
}

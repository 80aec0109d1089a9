/*
 * Builds and opens the protected-period query for the month given by rokKal and mcKal. A first
 * query turns that month into two yyyyMMdd-style strings, which are read into DBE. The main query
 * then keeps contracts that overlap that month and belong to people near retirement age as of
 * datap. It also applies a seniority threshold and any user selection. Both age and seniority
 * limits are lowered by latadoprzodu years.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using QualaTro.Algor;
using QualaTro.Report.H1;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class OKRESOCHRONNY : ReportBase
    {
        public void A90()
        {
            // Column 0 joins the year, the zero-padded month and place.maxday's result to give the
            // month-end string; column 1 gives the first-day string ending in '01'.
            SqlSetCommand(" SELECT :r||lpad(:m::text,2,'0')||place.maxday(:r::int2,:m::int2),:r||lpad(:m::text,2,'0')||'01' ");
            SqlAddParameterT<short>("r", rokKal);
            SqlAddParameterT<short>("m", mcKal);
            SqlOpenQuery(0);
            DBE = ReadSelect(0);


            // staz is a 1-based PostgreSQL array in the constructor's order: staz[7] is r_lata,
            // staz[10] is data_nabycia and staz[11] is wyksztalcenie. The inner age test keeps
            // men, or people with null plec, older than 61 minus _lata, and women older than 56
            // minus _lata.
            s1 =
@"
            select
            	 nr_prac,nazwisko||' '||imie,dzial,kategoria,
            	 staz[1]::int2 as p_rok,staz[2]::int2 as p_mc,staz[3]::int2 as p_dni,
                  staz[4]::int2 as b_rok,staz[5]::int2 as b_mc,staz[6]::int2 as b_dni,
                  staz[7]::int2 as p_rok,staz[8]::int2 as p_mc,staz[9]::int2 as p_dni,
            	 staz[7]::integer,
            	 staz[11]::integer as wyksz,
            	 staz[10]::date,
            	 prdz2,
            	 staz[7]::integer+staz[11]::integer as suma_lat,
            	 wiek,
            	 plec
            	from
            	 (
            		select
            		  	p.nr_prac,
            		        p.nazwisko,
            			p.imie,
            			z.dzial,
            		     (select array[p_lata::text,p_mc::text,p_dni::text,b_lata::text,b_mc::text,b_dni::text,r_lata::text,r_mc::text,r_dni::text,data_nabycia::text,wyksztalcenie::text] from	 kadry.przebieg_pracy_zawodowej(z.id_ka_perso:: bigint,:_data::date)
            					x (nazwa text,p_lata int,p_mc int,p_dni int, b_lata int,b_mc int,b_dni int,
            					    r_lata int,r_mc int,r_dni int, data_nabycia date	,
            						wyksztalcenie integer,wyksztalcenie_opis text) where x.nazwa='Staż'
            			) as staz,
            			z.grupa_st,
            			ang.kategoria,
            			m.prdz2,
            			z.id,
            			d_urodzenia,
            			plec,
            			extract('year' from age(:_data::date,d_urodzenia))::integer as wiek,
            			kup.kod
            		from ka_umowy z
            		left join ka_miejsce_prac m on m.id=id_ka_miejsce_prac
            		left join
            				(select  distinct on (id_ka_umowy) id_ka_umowy,kategoria from ka_angaze
            					order by id_ka_umowy,d_angazu DESC
            			   ) ang	on z.id=ang.id_ka_umowy
            		left join
            			(SELECT dz.kods, dz.opis  FROM ka_slownik s
            			   	 LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik
            			 		 AND s.kods::text = 'DZIAŁ'::text) sp ON z.dzial::text = sp.kods::text
            		left join ka_perso p  on p.id=z.id_ka_perso
            		left join
            		(select
            				distinct on (id_ka_umowy) id_ka_umowy,id_ka_zus_kod_poz
            			from ka_kod_ubez uw
            			where d_od<=:_data::date
            			order by id_ka_umowy,d_od DESC) ku on ku.id_ka_umowy=z.id
            		LEFT JOIN ka_zus_kod_poz kup on ku.id_ka_zus_kod_poz=kup.id
            		where kadry.where_dzial(sp.kods||' '||sp.opis::text) and 1=1 and
            		case when coalesce(p.plec,'M')='M' and extract('year' from age(:_data::date,d_urodzenia))::integer>(61-:_lata)  then true
            			 when p.plec='K' 			   and extract('year' from age(:_data::date,d_urodzenia))::integer>(56-:_lata)  then true
            			 else false  end
            	) d
            ";
            s2 = "	WHERE true ";
            s3 = " order by nazwisko ";
            if (WarSelekt != "")
            {
                // Each Replace inserts right after WHERE, so the later seniority condition ends up
                // before the selection, giving "WHERE seniority AND selection AND true".
                s2 = s2.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }
            // With wykszt, education years count toward seniority. For example, with _lata 0, a
            // man with staz[7] 18 and staz[11] 4 passes (22 > 21), but fails without it (18 > 21
            // is false).
            if (wykszt)
                s2 = s2.Replace("WHERE",
                    "WHERE case when coalesce(plec,'M')='M' and (staz[7]::integer+staz[11]::integer)>(21-:_lata) then  true when plec='K' and(staz[7]::integer+staz[11]::integer)>(19-:_lata) then true else false end AND "); else
                s2 = s2.Replace("WHERE",
                    "WHERE case when coalesce(plec,'M')='M' and staz[7]::integer>(21-:_lata) then true  when plec='K'  and staz[7]::integer>(19-:_lata) then true else false end AND ");
            // This replaces the 1=1 placeholder: the contract must start by the month-end string
            // and must not end before the first-day string. A null d_end counts as 20991230.
            s1 = s1.Replace("1=1", "to_char(z.d_start,'yyyyMMdd')<=:db and  ( not coalesce(to_char(z.d_end,'yyyyMMdd'),'20991230')<:de) ");
            h1 = s1 + s2 + s3;
            SqlSetCommand(h1);
            // DBE[0] is the month-end string, so db bounds d_start; DBE[1], the first day, bounds
            // d_end.
            SqlAddParameterT<string>("db", DBE[0]);
            SqlAddParameterT<string>("de", DBE[1]);
            SqlAddParameterT<DateTime>("_data", datap);
            SqlAddParameterT<int>("_lata", latadoprzodu);
            SqlOpenQuery(0);

        }
    }
}

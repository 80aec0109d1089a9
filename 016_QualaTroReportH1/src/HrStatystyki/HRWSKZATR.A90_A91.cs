/*
 * Builds the queries and column headings for an employment indicator report covering a span of
 * months. A90 picks and opens a query that lists each month from the start year and month to the
 * end year and month. It then stores in fields a lookup of a person's disability group and degree
 * on a date (s5) and the main staff query (h1), which the suspension and selection settings
 * narrow. A91 sets the report title and the two month labels, runs NAGLOWEK0, and passes three
 * heading rows.
 */
namespace QualaTro.Report.H1.HrStatystyki
{
    using System;

    public partial class HRWSKZATR : QualaTro.Algor.ReportBase
    {
        public void A90()
        {
            // ilm counts the months inclusively from r/m to r2/m2. For example, r=2023, m=11,
            // r2=2024, m2=2 gives an age of 3 months, so ilm=0*12+3+1=4, which yields rows for
            // November, December, January and February. Joining the distinct dzial values on true
            // repeats every month once for each department.
            s7 = @"
            		select extract('year' from data)::int2,
            			   extract('month' from data)::int2,
             	  	       place.maxday(extract('year' from data)::int2,extract('month' from data)::int2)::int2,
            			   coalesce(dz.dzial,'')
            		from(
            			select ((:r||lpad(:m::text,2,'0')||'01')::date::date +generate_series(0,ilm::int-1)*interval '1 month')::date as data 
                        from
            			(
            				select extract(year from age((:r2||lpad(:m2::text,2,'0')||'01')::date,(:r||lpad(:m::text,2,'0')||'01')::date))*12+
            				extract(month from age((:r2||lpad(:m2::text,2,'0')||'01')::date,(:r||lpad(:m::text,2,'0')||'01')::date))+1 as ilm
            			) d
            		 )z
            	     left join (select distinct dzial from ka_umowy ) dz on true
            		 order by 1,2,3
            		";

            // This is the same month list, but the join on false matches no department, so each
            // month appears once with dzial coalesced to an empty string.
            s77 = @"
            		select extract('year' from data)::int2,
            			   extract('month' from data)::int2,
             	  	       place.maxday(extract('year' from data)::int2,extract('month' from data)::int2)::int2,
            			   coalesce(dz.dzial,'')
            		from(
            			select ((:r||lpad(:m::text,2,'0')||'01')::date::date +generate_series(0,ilm::int-1)*interval '1 month')::date as data 
                        from
            			(
            				select extract(year from age((:r2||lpad(:m2::text,2,'0')||'01')::date,(:r||lpad(:m::text,2,'0')||'01')::date))*12+
            				extract(month from age((:r2||lpad(:m2::text,2,'0')||'01')::date,(:r||lpad(:m::text,2,'0')||'01')::date))+1 as ilm
            			) d
            		 )z
            	     left join (select distinct dzial from ka_umowy ) dz on false
            		 order by 1,2,3
            		";
            // grupadzial chooses between per-department rows and a single row per month.
            if (grupadzial)
                SqlSetCommand(s7);
            else
                SqlSetCommand(s77);
            SqlAddParameter("r", rokKala);
            SqlAddParameter("m", mcKala);
            SqlAddParameter("r2", rokKalb);
            SqlAddParameter("m2", mcKalb);
            SqlOpenQuery(4);

            //komenda pobierająca "grupę" niepełnosprawności
            s5 = @"
            	select 	coalesce(grupa,0),
            		coalesce(stopien,0)
            	FROM ka_niepelnosprawnosc
            	where d_od<=:_d::date and coalesce(d_do,'29991231'::date)>=:_d and id_ka_perso=:_id
            	order by d_od
                  ";

            // komenda generująca dane do raportu
            s1 = @"
            	select
            	    id,
            		etatc,
            		etatn,
            		kod_ubezp,
            		case when substring(kod_ubezp from 6 for 1)='1' then '3'
            		     when substring(kod_ubezp from 6 for 1)='2' then '2'
            		     when substring(kod_ubezp from 6 for 1)='3' then '1'
            	    else '0' end as kodnps,
            		zawieszony,
            		d_start,
            		um_end,
            		nazwisko,
            		imie,
            		nr_prac,
            		prac,
            		d_end,
            		dzial,
            		grupa_st,
            		grupa,
            	 	sub8,
            		plec,
            		case when np.id_ka_perso is not null then 'K'::text else ''::text end as kartoteka
               	     from kadry.statystyki(:_data::text, :_korekta::boolean)
                      	   x(id bigint,etatc text,etatn numeric, plec text,kategoria text,zawieszony text,
            				d_start date,um_end date,nazwisko text,imie text,nr_prac text,prac text,
            				d_end date,dzial text,grupa_st text,kod_ubezp text,stanowisko text,id_umowy bigint, prdz2 text,
            				grupa character varying(20) ,sub8 character varying(30))
            	    left join (select distinct  id_ka_perso from ka_niepelnosprawnosc uw ) np on np.id_ka_perso=x.id
            		WHERE true
            ";

            //tylko zatrudnieni (bez zwieszonych)
            if (zawieszony)
            {
                // s1 has one uppercase WHERE, followed by true, so each Replace puts its condition
                // in front. With both options set, the text becomes WHERE <selection> AND
                // zawieszony<>'Z' AND true. In the select, kodnps maps the sixth character 1, 2 or
                // 3 of kod_ubezp to 3, 2 or 1, and any other value to 0. kartoteka is K when the
                // person has any ka_niepelnosprawnosc row.
                s1 = s1.Replace("WHERE", "WHERE zawieszony<>'Z' AND ");
            }

            // dopisanie warunków z selekcji
            if (WarSelekt != "")
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");

            // Only the text is kept here. The _data and _korekta parameters of h1 and the _d and
            // _id parameters of s5 are not bound in this method.
            h1 = s1;
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            // korekta, which is also passed to kadry.statystyki, switches the title to the
            // correction variant.
            raport_nazwa = (korekta) ? "Korekta wskaźnika zatrudnienia" : "Wskaźnik zatrudnienia";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            RunAlgor("NAGLOWEK0", 0);

            // The columns run as day of month, then total, disabled, degree 1 and degree 2 counted
            // in persons, then the same four counted in full-time equivalents.
            DruP(new string[] { "p01", "Dzień\t " , "","Zatrudnienie w osobach              ","","","","Zatrudnienie  etatach                ","","" });
            DruP(new string[] { "p02", "miesiąca" , "Ogółem", "Osoby      ","  niepełnosprawne            ","","Ogółem", "Osoby       ","  niepełnosprawne            ",""});
            DruP(new string[] { "p03", "         " , "     ", "niepełnosp.","1 st.","2 st.", "       ", "niepełnosp.","1 st.","2 st."});
        }

   }
}

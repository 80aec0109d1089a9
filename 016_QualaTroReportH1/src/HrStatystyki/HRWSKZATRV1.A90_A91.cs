/*
 * Prepares the queries for an employment-rate report that splits counts of staff with disabilities
 * by degree. A90 opens a calendar query with one row per month between the start and end month,
 * multiplied by departments when grouping by department is on. It also leaves the disability
 * lookup text in s5 and the filtered staff statistics text in h1 for later steps. A91 sets the
 * report title and header fields and prints three header lines.
 */
namespace QualaTro.Report.H1.HrStatystyki {

    public partial class HRWSKZATRV1 : QualaTro.Algor.ReportBase {
        /// <summary>
        /// Two calendar queries are built and one is chosen by grupadzial. Both use the same four
        /// parameters.
        /// </summary>
        public void A90() { // data
            s7 = @"
            		select extract('year' from data)::int2,
            			   extract('month' from data)::int2,
             	  	       place.maxday(extract('year' from data)::int2,extract('month' from data)::int2)::int2,
            			   coalesce(dz.dzial,'')
            		from(
            			select ((:r||lpad(:m::text,2,'0')||'01')::date::date +generate_series(0,ilm::int-1)*interval '1 month')::date as data from
            			(
            				select extract(year from age((:r2||lpad(:m2::text,2,'0')||'01')::date,(:r||lpad(:m::text,2,'0')||'01')::date))*12+
            				extract(month from age((:r2||lpad(:m2::text,2,'0')||'01')::date,(:r||lpad(:m::text,2,'0')||'01')::date))+1 as ilm
            			) d
            		 )z
            	     left join (select distinct dzial from ka_umowy ) dz on true
            		order by 1,2,3
            		";
            // Identical to s7 except that the join is on false, so no department matches and
            // coalesce returns an empty string. This gives exactly one row per month.
            s77 = @"
            		select extract('year' from data)::int2,
            			   extract('month' from data)::int2,
             	  	       place.maxday(extract('year' from data)::int2,extract('month' from data)::int2)::int2,
            			   coalesce(dz.dzial,'')
            		from(
            			select ((:r||lpad(:m::text,2,'0')||'01')::date::date +generate_series(0,ilm::int-1)*interval '1 month')::date as data from
            			(
            				select extract(year from age((:r2||lpad(:m2::text,2,'0')||'01')::date,(:r||lpad(:m::text,2,'0')||'01')::date))*12+
            				extract(month from age((:r2||lpad(:m2::text,2,'0')||'01')::date,(:r||lpad(:m::text,2,'0')||'01')::date))+1 as ilm
            			) d
            		 )z
            	     left join (select distinct dzial from ka_umowy ) dz on false
            		order by 1,2,3
            		";

            if (grupadzial) {
                SqlSetCommand(s7);
            }
            else {
                SqlSetCommand(s77);
            }
            // The parameters are added after SqlSetCommand has chosen which of the two texts is
            // used.
            SqlAddParameter("r", rokKala);
            SqlAddParameter("m", mcKala);
            SqlAddParameter("r2", rokKalb);
            SqlAddParameter("m2", mcKalb);

            SqlOpenQuery(4);

            //niepełnosprawność pracownika
            s5 = @"
            	select 	coalesce(grupa,0),
            			coalesce(stopien,0),
            			coalesce(szczeg_n,false)
            	FROM ka_niepelnosprawnosc
            	where d_od<=:_d::date and coalesce(d_do,'29991231'::date)>=:_d and id_ka_perso=:_id
            	order by d_od
                  ";

            // kodnps reverses the sixth character of kod_ubezp: 1 gives 3, 3 gives 1, 2 stays 2,
            // and anything else gives 0. kartoteka is K for anyone with at least one disability
            // record.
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
            		case when  np.id_ka_perso is not null  then 'K'::text else ''::text end as kartoteka
               	     from kadry.statystyki(:_data::text, :_korekta::boolean)
                      	   x(id bigint,etatc text,etatn numeric, plec text,kategoria text,zawieszony text,
            				d_start date,um_end date,nazwisko text,imie text,nr_prac text,prac text,
            				d_end date,dzial text,grupa_st text,kod_ubezp text,stanowisko text,id_umowy bigint, prdz2 text,
            				grupa character varying(20) ,sub8 character varying(30))
            	    left join (select distinct  id_ka_perso from ka_niepelnosprawnosc uw ) np on np.id_ka_perso=x.id
            		WHERE true
            ";
            // WHERE true lets each filter be inserted in front with a trailing AND. Replace
            // changes every uppercase WHERE, and this text has one.
            if (zawieszony) {
                s1 = s1.Replace("WHERE", "WHERE zawieszony<>'Z' AND ");
            }
            if (WarSelekt != "") {
                // Running after the suspension filter, this produces "WHERE <selection> AND
                // zawieszony<>'Z' AND true" when both filters apply.
                s1 = s1.Replace("WHERE", ("WHERE " + WarSelekt) + " AND ");
            }
            // The finished staff query is stored in h1 and is not run here.
            h1 = s1;
        }

        public void A91() {
            raport_strona = true;
            raport_move = true;
            // The title depends on whether the report is a correction.
            raport_nazwa = korekta ? "Korekta wskaźnika zatrudnienia" : "Wskaźnik zatrudnienia";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            // The name, selection and month-range fields are set before the common header is run.
            RunAlgor("NAGLOWEK0");
            // The header rows are laid out as a day or month column, then headcount and
            // full-time-equivalent blocks, each with a total and columns for degrees 1 to 3.
            DruP("p01", "Dzień", "      ", "      ", "", "Zatrudnienie w osobach ", "", "", "", "", "", "Zatrudnienie  etatach", "", "", "");
            DruP("p02", "mc   ", "Ogółem", "Osoby ", "1 st.(znaczny)", "     ", "2 st.(umiar.)", "     ", "3 st.", "Ogółem", "Osoby ", "1 st.(znaczny)", "     ", "2 st.(umiar.)", "     ", "3 st.");
            DruP("p03", "     ", "       ", "np.  ", "sz. np.", "np.  ", "sz. np.", "np.  ", "(lekki) ", "       ", "np.    ", "sz. np.", "np.  ", "sz. np.", "np.  ", "(lekki)");
        }
    }
}

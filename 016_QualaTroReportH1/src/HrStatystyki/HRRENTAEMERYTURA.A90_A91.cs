/*
 * Builds the query text and the column header for a report that lists employees with their benefit
 * breakdown. A90 puts the main employee query, from kadry.statystyki with optional filters, into
 * base.h1, and a per-person disability query into base.s5. A91 sets the report flags and title and
 * prints two header rows. Both methods talk only through base fields. A91 formats base.d, which
 * A90 sets, so A90 must run first.
 */
namespace QualaTro.Report.H1.HrStatystyki {
    using QualaTro.Algor;
    using System.Linq;
    
    
    public partial class HRRENTAEMERYTURA : QualaTro.Algor.ReportBase {
        
        public void A90() {
            // base.d holds the report date that A91 later prints in the title.
            base.d = base.dzien;
            // Finds the disability records of one person (:_id) that are in force on :_d. A
            // missing d_do counts as open-ended through the far-future default date. Results are
            // sorted by start date.
            base.s5 = @"
            	  select coalesce(grupa,0),coalesce(stopien,0),sp.kods,sp.opis
            		 FROM ka_niepelnosprawnosc
            		 left join
            		 (SELECT dz.kods, dz.opis
               				FROM ka_slownik s
               				LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik AND
            				s.kods::text = 'RODZSW'::text) sp
            		ON ka_niepelnosprawnosc.rodzaj::text = sp.kods::text
            		where d_od<=:_d::date and coalesce(d_do,'29991231'::date)>=:_d 	and id_ka_perso=:_id
            		order by d_od
                  ";
            base.s1 = @"
            	select
            	   id,
            	   etatc,
                    etatn,
            	   coalesce(plec,''),
               	   coalesce(kategoria,''),
            	   zawieszony,
            	   d_start,
            	   um_end,
                    nazwisko,
            	   imie,
                    nr_prac,
            	   coalesce(kod_ubezp,''),
            	   prac,
            	   d_end,
            	   dzial,
            	   grupa_st,
            	   grupa,
            	   sub8
            		from kadry.statystyki(:_data::text)
                      	   x(id bigint,etatc text,etatn numeric, plec text,kategoria text,zawieszony text,
            				d_start date,um_end date,nazwisko text,imie text,nr_prac text,prac text,
            				d_end date,dzial text,grupa_st text,kod_ubezp text,stanowisko text,id_umowy bigint, prdz2 text,
            				grupa character varying(20) ,sub8 character varying(30))
              ";
            // " WHERE true " lets each filter below be put in by replacing the keyword with "WHERE
            // cond AND ", which keeps the SQL valid whether no filter, one or both are added.
            base.s2 = " WHERE true ";
            base.s3 = " ORDER BY nazwisko ";
            if (base.zawieszony) {
                base.s2 = Replace(base.s2, "WHERE", "WHERE zawieszony<>\'Z\' AND ");
            }
            // This runs after the suspension filter, so the selection condition comes first, for
            // example " WHERE sel AND zawieszony<>'Z' AND  true ".
            if ((base.WarSelekt != "")) {
                base.s2 = Replace(base.s2, "WHERE", (("WHERE " + base.WarSelekt) + " AND "));
            }
            base.h1 = ((base.s1 + base.s2) 
                        + base.s3);
        }
        
        public void A91() {
            base.raport_strona = true;
            base.raport_move = true;
            // The title depends on base.d, set in A90.
            base.raport_nazwa = (("Wykaz rent/emerytur dzień " + Format(base.d, "dd.MM.yyyy")) + " r.");
            base.raport_selekcja = true;
            base.raport_nazwa_rm1 = "";
            base.raport_nazwa_rm2 = "";
            base.RunAlgor("NAGLOWEK1", 0);
            // Each DruP array is a key followed by 15 cells, matching the 15 cell styles that Init
            // registers for p01 and p02.
            base.DruP(new string[] {
                        "p01",
                        "Rodzaj",
                        "",
                        "",
                        "",
                        "Pracownicy umysłowi (U)",
                        "",
                        "",
                        "",
                        "Pracownicy pozostali",
                        "",
                        "",
                        "",
                        "Ogółem",
                        "",
                        ""});
            base.DruP(new string[] {
                        "p02",
                        "świadczenia    ",
                        "",
                        "",
                        "Kobiety",
                        "Mężczyźni",
                        "Razem",
                        "il etat",
                        "Kobiety",
                        "Mężczyźni",
                        "Razem",
                        "il etat",
                        "Kobiety",
                        "Mężczyźni",
                        "Razem",
                        "il etat"});
        }
    }
}

/*
 * Builds the SQL and the printed header for a report of disability groups on a chosen day. A90
 * copies the day into d and assembles the main employee query in h1 from a select over
 * kadry.statystyki, a filter and an ordering. It also keeps a per-person disability query in s5.
 * A91 uses d in the title, runs NAGLOWEK1 and prints two header rows, so A90 must run first.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Report.H1.HrStatystyki {
	public partial class HRGRUPAINW : QualaTro.Algor.ReportBase {

		public void A90() {

			d = dzien;


			// Returns the person's disability records whose period covers :_data, earliest first.
			// A null d_do counts as open-ended, and the left join adds the code and description
			// when one is found.
			s5 = @"
            		select coalesce(grupa,0),coalesce(stopien,0),sp.kods,sp.opis FROM ka_niepelnosprawnosc
            		 left join
            		( SELECT dz.kods, dz.opis
               				FROM ka_slownik s
               				LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik AND
            				s.kods::text = 'RODZSW'::text) sp
            		ON ka_niepelnosprawnosc.rodzaj::text = sp.kods::text
            		 where d_od<=:_data::date and coalesce(d_do,'29991231'::date)>=:_data
            		 and id_ka_perso=:_id order by d_od
                  ";



			// kodnps reverses the sixth character of kod_ubezp: '1' gives '3', '3' gives '1', '2'
			// stays '2', and anything else gives '0'.
			s1 = @"
            	select
            	   id,
            	   etatc,
                    etatn,
            	   coalesce(plec,''),
               	   coalesce(kategoria,''),
            	   kod_ubezp,
            	   case when substring(kod_ubezp from 6 for 1)='1' then '3'
            	        when substring(kod_ubezp from 6 for 1)='2' then '2'
            	        when substring(kod_ubezp from 6 for 1)='3' then '1'
            		   else '0' end as kodnps,
            	   zawieszony,
            	   d_start,
            	   um_end,
                    nazwisko,
            	   imie,nr_prac,d_end,prac,
            	   dzial,grupa_st,
            	   grupa,
            	   sub8
            	  from kadry.statystyki(:_data::text)
                      	   x(id bigint,etatc text,etatn numeric, plec text,kategoria text,zawieszony text,
            				d_start date,um_end date,nazwisko text,imie text,nr_prac text,prac text,
            				d_end date,dzial text,grupa_st text,kod_ubezp text,stanowisko text,id_umowy bigint, prdz2 text,
            					grupa character varying(20) ,sub8 character varying(30))
            	  ";


			// Starting from WHERE true lets each optional condition go in after WHERE with a
			// trailing AND, so the clause stays valid whether none, one or both apply.
			s2 = @" WHERE true ";
			if (zawieszony) s2 = Replace(s2, "WHERE", "WHERE zawieszony<>'Z' AND ");
			if (WarSelekt != "") s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND ");


			s3 = @" order by nazwisko ";


			h1 = s1 + s2 + s3;

		}

		public void A91() {

			raport_strona = true;
			raport_move = true;

			// The day comes from d, which only A90 sets.
			raport_nazwa = "Wykaz grup inwalidzkich dzień " + Format(d, "dd.MM.yyyy") + " r.";
			raport_selekcja = true;
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";

			RunAlgor("NAGLOWEK1", 0);


			//                     1       2       3            4           5            6               7             8            9          10               11            12        13      14      15       16
			DruP(new string[] { "p01",  "Rodzaj", "",          "",         "",          "Pracownicy umysłowi (U)",   "",        "",            "",               "Pracownicy pozostali", "",  "",      "",   "Ogółem",  "",        "" });
			DruP(new string[] { "p02",  "świadczenia    ", "",   "",          "Kobiety",  "Mężczyźni", "Razem",           "il etat",  "Kobiety",       "Mężczyźni",          "Razem", "il etat", "Kobiety", "Mężczyźni", "Razem", "il etat" });
		}

	}
}

/*
 * Builds and runs a per-employee length-of-service query for one calendar month. It first turns
 * the year and month into first-day and last-day yyyyMMdd strings and reads the company header
 * into TFirma. It then joins three SQL pieces, optionally splices in the caller's selection
 * filter, binds the month bounds and opens the query.
 */
using System;
using QualaTro.Algor;
using QualaTro.Report.H1;


namespace QualaTro.Report.H1.HrZaswiadczenia {
    public partial class ZASWNAGSTAZODG : ReportBase {
        public void A90() {
            // Returns two strings: the year, the month padded by lpad (3 becomes 03) and the value
            // of place.maxday, then the same year and month followed by 01.
            SqlSetCommand(" SELECT :r||lpad(:m::text,2,'0')||place.maxday(:r::int2,:m::int2),:r||lpad(:m::text,2,'0')||'01' ");
            SqlAddParameter("r", rokKal);
            SqlAddParameter("m", mcKal);
            SqlOpenQuery();
            // DBE[0] holds the string ending in place.maxday and DBE[1] the day-01 string; both
            // are bound again as :db and :de below.
            DBE = ReadSelect();
            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,miejsc,regon FROM iksys.v_firma_naglowek ");
            SqlOpenQuery();
            TFirma = ReadSelect();
            // nazwa2 and miejsce are coalesced so that readers of TFirma get empty text instead of
            // null.
            TFirma[1] = Coalesce(TFirma[1], "");
            TFirma[2] = Coalesce(TFirma[2], "");

            // Each UNION branch keeps contracts of employees with prac 'P' that overlap the month:
            // started on or before :db, and not ended before :de, with a null end counted as
            // 20991230. The fixed-width yyyyMMdd strings compare correctly as text. The branches
            // ask the staz function for December of :r and for January of :r+1, and the outer
            // DISTINCT ON keeps one row per surname and id. The last column moves a staz[2] date
            // that is not on the 1st to the first of the next month, so 2023-05-17 becomes
            // 2023-06-01.
            s1 =
            @"
            select  distinct on (nazwisko,id)
            	 nr_prac,
            		nazwisko||' '||imie,
            		dzial,
            		kategoria,
            	 staz[4]::int2 as p_rok,
            	 staz[5]::int2 as p_mc,
            	 staz[6]::int2 as p_dni,
                  staz[7]::int2 as b_rok,
            	 staz[8]::int2 as b_mc,
            	 staz[9]::int2 as b_dni,
                  staz[10]::int2 as p_rok,
            	 staz[11]::int2 as p_mc,
                  staz[12]::int2 as p_dni,
            	 staz[1],
            	 to_char(staz[2]::date,'yyyy-MM-dd'),
                  nr_akt,
                  stanowisko,
                  podstawa,
            	 case when extract(day from staz[2]::date)=1 then to_char(staz[2]::date,'yyyy-MM-dd') else
            		 to_char((split_part((staz[2]::date+interval '1' month)::text,'-',1)||'-'||(split_part((staz[2]::date+interval '1' month)::text,'-',2))||'-01')::date,'yyyy-MM-dd')
            	 end
            	from
            	 (
            		select
            			 p.id,
            			'B'::text as kod,
            		  	p.nr_prac,
            		     p.nazwisko,
            			p.imie,
            			z.dzial,
            		     (place.staz_lata_" + idfirm +
            @"(p.id,0::int2,:r::int2,12::int2,z.id::int8)) as staz,
            			z.grupa_st,
            			ang.kategoria,
                          z.nr_akt,
                         (place.jubileusz_lata_odg_procent(angaz[3]::text,0::smallint))[2] as podstawa,
                          angaz[2] as stanowisko
            		from ka_umowy z
            		LEFT JOIN
            				(select  distinct on (id_ka_umowy) id_ka_umowy,kategoria from ka_angaze
            					order by id_ka_umowy,d_angazu DESC
            			   ) ang	on z.id=ang.id_ka_umowy
            		LEFT JOIN
            			(SELECT dz.kods, dz.opis  FROM ka_slownik s
            			   	 LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik
            			 		 AND s.kods::text = 'DZIAŁ'::text) sp ON z.dzial::text = sp.kods::text
            		LEFT JOIN  ka_perso p  on p.id=z.id_ka_perso
            	     LEFT JOIN (SELECT id_ka_umowy, max(ARRAY[a.d_angazu::text,s.nazwa::text,a.grupa::text]) AS angaz
            			   	FROM ka_angaze a
                                            LEFT JOIN ka_stanowiska s on s.id=a.id_ka_stanowiska
            				GROUP BY id_ka_umowy
            		  		   ) angaz ON angaz.id_ka_umowy = z.id::int8
            		 where to_char(z.d_start,'yyyyMMdd')<=:db and
            		 ( not coalesce(to_char(z.d_end,'yyyyMMdd'),'20991230')<:de )and  p.prac='P'
            	UNION
            select
            			p.id,
            			'B'::text as kod,
            		  	p.nr_prac,
            		     p.nazwisko,
            			p.imie,
            			z.dzial,
            		     (place.staz_lata_" + idfirm +
            @"(p.id,0::int2,(:r::int2+1)::int2,1::int2,z.id::int8)) as staz,
            			z.grupa_st,
            			ang.kategoria,
                          z.nr_akt,
                         (place.jubileusz_lata_odg_procent(angaz[3]::text,0::smallint))[2] as podstawa,
                          angaz[2] as stanowisko
            		from ka_umowy z
            		LEFT JOIN
            				(select  distinct on (id_ka_umowy) id_ka_umowy,kategoria from ka_angaze
            					order by id_ka_umowy,d_angazu DESC
            			   ) ang	on z.id=ang.id_ka_umowy
            		LEFT JOIN
            			(SELECT dz.kods, dz.opis  FROM ka_slownik s
            			   	 LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik
            			 		 AND s.kods::text = 'DZIAŁ'::text) sp ON z.dzial::text = sp.kods::text
            		LEFT JOIN  ka_perso p  on p.id=z.id_ka_perso
            	     LEFT JOIN (SELECT id_ka_umowy, max(ARRAY[a.d_angazu::text,s.nazwa::text,a.grupa::text]) AS angaz
            			   	FROM ka_angaze a
                                            LEFT JOIN ka_stanowiska s on s.id=a.id_ka_stanowiska
            				GROUP BY id_ka_umowy
            		  		   ) angaz ON angaz.id_ka_umowy = z.id::int8
            		 where to_char(z.d_start,'yyyyMMdd')<=:db and
            		 ( not coalesce(to_char(z.d_end,'yyyyMMdd'),'20991230')<:de )and  p.prac='P'
             	order by id,kod
            	) d
            ";

            // Only rows whose staz[1] is nonzero are returned.
            s2 =
           @"	WHERE  staz[1]::int2<>0 ";

            // Sorting by nazwisko also meets DISTINCT ON's rule that the ORDER BY must start with
            // nazwisko.
            s3 =
           @" order by nazwisko ";

            // A non-empty WarSelekt goes in front of the nonzero check. For example, dzial='A'
            // gives "WHERE dzial='A' AND  staz[1]::int2<>0", which filters on the columns of
            // subquery d.
            if (WarSelekt != "") s2 = s2.Replace("WHERE",  "WHERE" + " " + WarSelekt + " AND ");

            h1 = s1 + s2 + s3;
            SqlSetCommand(h1);
            // Here :r comes from _roki, while DBE was built from rokKal.
            SqlAddParameter("r", (_roki));
            // :db is the string ending in place.maxday and :de the day-01 string, matching the
            // overlap test in both branches.
            SqlAddParameter("db", (DBE[0]));
            SqlAddParameter("de", (DBE[1]));
            SqlAddParameter("_mc", (_mci));
            SqlOpenQuery();
        }
    }
}

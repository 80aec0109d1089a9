/*
 * Fetches company header data and then the list of employees whose service years reach a round
 * anniversary in the given year. A90 first reads one company row into TFirma, then builds, filters
 * and opens the employee query. Both queries use query slot 0, so the company row must be read
 * before the second SqlOpenQuery reuses that slot.
 */
using System;


using QualaTro.Algor;



namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWNAGJUB : ReportBase
    {
        public void A90()
        {
                         

        
            // Calls place.jubileusz_lata_pec_decyzja with the person, year and contract id as
            // named parameters, and declares the column types of the rows it returns.
            s2 =
            @"
            	select * from
            	  place.jubileusz_lata_pec_decyzja(:_id_perso::bigint, 5::smallint, :_rok::smallint, 12::smallint, :_id_umowy::bigint) x
            	   (nazwa_firmy text,d_od text,d_do text,sposob text,lata int2,mc int2,dni int2)
            		";
            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,miejsc,regon "
                          + "FROM iksys.v_firma1 ");
            

            SqlOpenQuery(0);
            // TFirma holds the selected columns in query order, so index 1 is nazwa2 and index 2
            // is miejsce.
            this.TFirma = ((object[])(this.ReadSelect(0)));

            

            // Null company fields become empty strings, so later text use of them does not get
            // null.
            TFirma[1] = Coalesce(TFirma[1], "");
            TFirma[2] = Coalesce(TFirma[2], "");

            // Both halves of the union compute service years with place.jubileusz_lata_pec, one
            // with 12 and one with 1 as the fourth argument. They keep a person only when the
            // years are 20, 25, 30, 35, 40 or 45. The end date falls back from the contract end to
            // the agreement end, then to 'nadal'. DISTINCT ON leaves one row per surname, first
            // name and NIP.
            s1 =
            @"
            select * from (
            select distinct on (nazwisko,imie,nip) *,data::date as  data0 from 
            (
            	SELECT 
            			  per.nr_prac,
            		       per.nazwisko,
            			  per.imie,
            			  nip,
            			  to_char(umowy[1]::date,'dd.mm.yyyy'::text),
            			  coalesce((to_char(umowy[2]::date,'dd.mm.yyyy'::text)),(to_char(umowa[2]::date,'dd.mm.yyyy'::text)),'nadal'),
            			  to_char((place.jubileusz_lata_pec(per.id,5::int2,:_rok::int2,12::int2,umowy[3]::int8))[2]::date,'dd.mm.yyyy'::text) as data,
            			  (place.jubileusz_lata_pec(per.id,5::int2,:_rok::int2,12::int2,umowy[3]::int8))[1] as lata,
             			  per.id,
            		 	  umowy[3]::int8
            	FROM ka_perso per
            	JOIN (SELECT id_ka_perso,max(ARRAY[d_start::text,d_end::text,id::text]) AS umowy
            			   	FROM ka_umowy
            				GROUP BY id_ka_perso
            		  	    ) umy ON umy.id_ka_perso = per.id
            	LEFT JOIN (SELECT id_ka_umowy, max(ARRAY[d_od::text,d_do::text]) AS umowa
            			   	FROM ka_umowa
            				GROUP BY id_ka_umowy
            		  		   ) umm ON umm.id_ka_umowy = umowy[3]::int8
            	where  per.prac is not null and
                    (place.jubileusz_lata_pec(per.id,5::int2,:_rok::int2,12::int2,umowy[3]::int8))[1]::int2 in  (20,25,30,35,40,45)
                     


                union

            	SELECT
            			  per.nr_prac,
            		       per.nazwisko,
            			  per.imie,
            			  nip,
            			  to_char(umowy[1]::date,'dd.mm.yyyy'::text),
            			  coalesce((to_char(umowy[2]::date,'dd.mm.yyyy'::text)),(to_char(umowa[2]::date,'dd.mm.yyyy'::text)),'nadal'),
            			  to_char((place.jubileusz_lata_pec(per.id,5::int2,:_rok::int2,1::int2,umowy[3]::int8))[2]::date,'dd.mm.yyyy'::text) as data,
            			  (place.jubileusz_lata_pec(per.id,5::int2,:_rok::int2,1::int2,umowy[3]::int8))[1] as lata,
             			  per.id,
            		 	  umowy[3]::int8
            	FROM ka_perso per
            	JOIN (SELECT id_ka_perso,max(ARRAY[d_start::text,d_end::text,id::text]) AS umowy
            			   	FROM ka_umowy
            				GROUP BY id_ka_perso
            		  	    ) umy ON umy.id_ka_perso = per.id
            	LEFT JOIN (SELECT id_ka_umowy, max(ARRAY[d_od::text,d_do::text]) AS umowa
            			   	FROM ka_umowa
            				GROUP BY id_ka_umowy
            		  		   ) umm ON umm.id_ka_umowy = umowy[3]::int8
            	where per.prac is not null and
                   
                    (place.jubileusz_lata_pec(per.id,5::int2,:_rok::int2,1::int2,umowy[3]::int8))[1]::int2 in  (20,25,30,35,40,45)
                 
                    ) x ) x
                WHERE true

            	ORDER BY nazwisko,imie,nip
            		";

            if (WarSelekt != "")
            {
                // Replace is case-sensitive, so only the outer uppercase "WHERE true" matches. A
                // filter x gives "WHERE x AND  true", and the inner lowercase where clauses stay
                // unchanged.
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }
            SqlSetCommand(s1);

            // _rok is the year used for every jubilee calculation in the query.
            SqlAddParameter("_rok", _roki);

            

            SqlOpenQuery(0);



            

        }
    }
}

/*
 * Loads one company header row into TFirma, then builds and opens a contract list query whose text
 * is edited by string replacement before it runs. The list gives each contract's latest 'P'
 * contract date, representative, person name, formatted address and a signature from
 * kadry.sygnatura for the year of data_a. The optional zwolnieni filter, the sort expression and
 * WarSelekt are patched into the text before the single parameter is bound.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma
{
    public partial class ANEKSUM : ReportBase
    {
        public void A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,miejscowosc,idfirm FROM iksys.v_firma1 ");
            SqlOpenQuery();
            TFirma = (object[])ReadSelect() ;
            // Null second and third name parts become empty strings.
            TFirma[1] = Coalesce(TFirma[1], "") ;
            TFirma[2] = Coalesce(TFirma[2], "") ;


            // max over an ARRAY compares its first element (d_od as text) first, so the row with
            // the greatest d_od wins. In adres, 2 is the postal code, 3 the post office, 4 the
            // town, 5 the street, 6 the house and 7 the flat number. A code '00950' prints as
            // '00-950'. '/'||null is null, so a missing flat number adds nothing.
            s1 = @"
                   SELECT
                 	  umowa[2] as d_umowy,
            	       (SELECT DISTINCT coalesce(reprez1,'') FROM ka_skl_kadrowe) as reprez,
            	       per.imie ||' '||per.nazwisko as dane,
            			substring(replace(adres[2],'-','') for 2)||'-'||substring(replace(adres[2],'-','') from 3)||' '||adres[3]||', '||
            				case when coalesce(adres[5],'') = '' then coalesce(adres[4],adres[3])||' '||adres[6]||coalesce('/'||adres[7],'')
            				else
            				case when upper(adres[3])=upper(coalesce(adres[4],adres[3])) then adres[5]||' '||adres[6]||coalesce('/'||adres[7],'')
            				else
            				coalesce(adres[4],adres[3])||','||adres[5]||' '||adres[6]||coalesce('/'||adres[7],'')
            				end
            			 end,
                       (select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='ANEKSUM')::varchar,(per.nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM :_data_a::date))::int2)) as sygnatura,
            		  sortuj
                   FROM ka_umowy um
            	LEFT JOIN (select id_ka_umowy, max(ARRAY[d_od::text,to_char(d_umowy,'dd.mm.yyyy'::text)]) as umowa
            			  from ka_umowa
            			  where rodzaj_um='P'
            			  group by id_ka_umowy
            		  		   ) umm ON umm.id_ka_umowy = um.id
                   JOIN ka_perso per ON per.id=um.id_ka_perso
             	  LEFT JOIN (select id_ka_perso, max(ARRAY[d_od::text,coalesce(kod_pocztowy,''),coalesce(poczta,''),
            				coalesce(miejscowosc,''),coalesce(ulica,''),coalesce(nr_domu,''),nr_lokalu]) as adres
            	  		   from ka_adresy
            			   where coalesce(rodzaj,'2')='2'
            			   group by id_ka_perso
            	             ) ad ON ad.id_ka_perso = per.id
                   WHERE 1=1
            	 ORDER BY sort
                 ";

            if (zwolnieni)
            {
                // With zwolnieni set, only contracts with no d_end stay.
                s1 = Replace(s1, "1=1", " um.d_end is null");
            }
            // The padded pieces make one fixed-width text key. Empty, "N" or any other value sorts
            // by surname, then first name, then contract id. Only "E" sorts by nr_prac. An id of
            // 42 becomes '        42', so equal names order by id numerically.
            if (IsEmpty(sort))
            {
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
            }
            else
            {
                if (sort == "E")
                {
                    s1 = Replace(s1, "sortuj", "rpad(nr_prac::text,120)||lpad(um.id::text,10) as sort");
                }
                else
                {
                    if (sort == "N")
                    {
                        s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
                    }
                    else
                    {

                        s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
                    }
                }
            }
            if (WarSelekt != "")
            {
                // The caller's condition is put after WHERE and joined with AND.
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            }
            SqlSetCommand(s1);
            // _data_a only sets the signature year.
            SqlAddParameter("_data_a", (data_a));
            // The result stays open for the caller to read.
            SqlOpenQuery();
        }
    }
}

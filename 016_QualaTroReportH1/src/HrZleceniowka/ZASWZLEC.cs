/*
 * Loads the company header from iksys.v_firma1 into TFirma, then runs the main query in the same
 * slot: every ka_perso row with a zlec value, its formatted address, a signature and the extra
 * description, ordered by surname then nr_zlec.
 */
using System.Linq;

namespace QualaTro.Report.H1.HrZleceniowka
{
    public partial class ZASWZLEC: QualaTro.Algor.ReportBase
    {
        public void A90()
        {
            SqlSetCommand(@"SELECT nazwa1, nazwa2, nazwa3, miejsce, adres, numer FROM iksys.v_firma1 ", 0);
            SqlOpenQuery(0);
            // Slot 0 is read into TFirma here because the next SqlOpenQuery(0) reuses it.
            TFirma = ReadSelect(0);

            // Postal code "00950" or "00-950" becomes "00-950"; when street is empty the post
            // office or locality name stands in for it.
            s1 = @"
            		SELECT
            			  per.nr_zlec,
            		      per.nazwisko,
            			  imie||' '||coalesce(imie2,''),
            		      to_char(d_urodzenia::date,'dd.mm.yyyy'::text),
            		      substring(replace(adres[2],'-','') for 2)||'-'||substring(replace(adres[2],'-','') from 3)||' '||adres[3]||', '||
            			  case when coalesce(adres[5],'') = '' then coalesce(adres[4],adres[3])||' '||adres[6]||coalesce('/'||adres[7],'')
            			  else
            					case when upper(adres[3])=upper(coalesce(adres[4],adres[3])) then adres[5]||' '||adres[6]||coalesce('/'||adres[7],'')
            					else
            					coalesce(adres[4],adres[3])||','||adres[5]||' '||adres[6]||coalesce('/'||adres[7],'')
            				end
            			  end,
            		      coalesce(:cel,''),
            			  rpad(per.nazwisko,60)||lpad(per.nr_zlec::text,6) as sort,
            			  (select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='ZASWZLEC')::varchar,(per.nr_zlec)::varchar, coalesce(:numer,'') ,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
            			  per.id,
            			  per.pesel,
            			  zlec
            		FROM ka_perso per
            		LEFT JOIN ( SELECT id_ka_perso, max(ARRAY[d_od::text,coalesce(kod_pocztowy,''),coalesce(poczta,''),coalesce(miejscowosc,''),
            			          coalesce(ulica,''),coalesce(nr_domu,''),nr_lokalu]) as adres
            			   	    FROM ka_adresy
            				    WHERE coalesce(rodzaj,'2')='2'
            				    GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id
            		where per.zlec is not null
            		ORDER BY sort
            		";

            if (WarSelekt!="")
            {
                // Puts WarSelekt in front of the zlec test, e.g. "x=1" gives "where x=1 AND
                // per.zlec is not null".
                s1=Replace(s1, "where", "where " + WarSelekt + " AND ");
            }
           
            SqlSetCommand(s1);
            // SQL coalesces numer and cel, so a null value yields an empty string.
            SqlAddParameterT<string>("numer", numer);
            SqlAddParameter("datap", datap);
            SqlAddParameterT<string>("cel", opis_dod);

            SqlOpenQuery(0);
        }
    }
}

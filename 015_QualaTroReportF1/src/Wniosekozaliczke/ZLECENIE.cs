/*
 * Builds and runs a query listing persons tied as 'P' in kontr_perso for the bound :rok and
 * :ksiegi, with their name, home address and bank account, then draws a report header. A90
 * prepares and opens the query; A91 sets report flags, runs the NAGLOWEK0 algorithm and draws the
 * title line with the payment method and number.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.Wniosekozaliczke
{
    public partial class ZLECENIE : ReportBase
    {
        public void A90()
        {
            // For each person the subquery keeps the address array with the greatest d_od text,
            // and reformats the postcode with a dash after two digits, so '12345' becomes
            // '12-345'.
            s1 =
@"	SELECT
            			pa.pride,
            			p.nazwisko,
            		 	p.imie,
            		     adr[2]||'  '||adr[3],
            			case when adr[3]=adr[4] then '' else adr[4]||(case when trim(adr[5])='' then '' else ',' end)
            		     end||' '||coalesce(adr[5],'')||' '||adr[6]||case when trim(coalesce(adr[7],''))='' then '' else '/'||coalesce(adr[7],'') end,
            			COALESCE(r.bank1,''::character varying)::text||'-'::text||COALESCE(r.bank2,''::character varying)::text||'-'::text||COALESCE(r.bank3,''::character varying)::text AS rach
            	   	FROM kontr_perso kp
            		LEFT JOIN ka_perso p ON kp.id_perso = p.id
            	   	LEFT JOIN ks_prac_anal pa ON p.id = pa.id_ka_perso
               		LEFT JOIN ks_rach_bank r ON p.id_ks_rach_bank = r.id
            		LEFT JOIN (select id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),poczta,miejscowosc,ulica,nr_domu,nr_lokalu]) as adr
            			   	from ka_adresy
            				where coalesce(rodzaj,'2')='1'
            				group by id_ka_perso
            		  		   ) ad ON ad.id_ka_perso = p.id
              		WHERE kp.kp::text = 'P'::text and rok = :rok and ksiegi = :ksiegi
                 ";
            // Replace is case-sensitive, so only the outer uppercase WHERE receives the extra
            // condition, not the subquery's lowercase where.
            if (WarSelekt != "")
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");

            SqlSetCommand(s1);
            SqlOpenQuery(0, null);
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0", 0);
            Draw("STR", "Zlecenie", "Courier New", 16, 1, 0, 0, 0, 75, 30, 0);

            // Only sposob "B" selects the transfer wording; any other value, including empty,
            // selects the payout wording.
            if (sposob == "B")
                opis = "przelewu";
            else
                opis = "wypłaty";

            Draw("STR", opis + " NR .........", "Courier New", 13, 1, 0, 0, 0, 120, 27, 0);
            Draw("STR", numer, "Courier New", 12, 2, 0, 0, 0, 170, 26, 0);
        }
    }

}

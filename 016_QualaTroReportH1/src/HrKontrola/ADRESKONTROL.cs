/*
 * Builds a staff address-control listing. A00 resets the counter and address row, then sets
 * selekcja true around RunAlgor(raportShort, 90) and Header(raportShort, 91), and sorts
 * afterwards. A90 queries every ka_perso row with its derived status, optionally narrowed by
 * WarSelekt. A91 titles the report from rodz_k and prints a two-row column header.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrKontrola
{
    public partial class ADRESKONTROL : ReportBase
    {
        public void A90()
        {
            // Both CASEs read the same flags: prac 'A' with zlec null gives aktywny 'A' and zlepr
            // 'P'; prac null with zlec 'A' gives 'A' and 'Z'; unmatched combinations give NULL.
            s1 = @"	select *
            		from
            			(select
            			pr.id as id,
            			upper(pr.nazwisko)||' '||upper(pr.imie),
            			pr.nr_prac,
            			CASE
            			WHEN COALESCE(pr.prac, ''::character varying)::text = 'P'::text THEN pr.prac
            			WHEN COALESCE(pr.prac, ''::character varying)::text = 'A'::text AND (pr.zlec IS NULL OR COALESCE(pr.zlec, ''::character varying)::text = 'A'::text) THEN pr.prac
            			WHEN COALESCE(pr.zlec, ''::character varying)::text = 'P'::text AND (pr.prac IS NULL OR COALESCE(pr.prac, ''::character varying)::text = 'A'::text) THEN pr.zlec
            			WHEN COALESCE(pr.zlec, ''::character varying)::text = 'A'::text AND pr.prac IS NULL THEN pr.zlec
            			ELSE NULL::character varying
            			END AS aktywny,
            			pr.nazwisko as nazwisko,
            			pr.imie as imie,
             	       	CASE
                 	       WHEN COALESCE(pr.prac, ''::character varying)::text = 'P'::text THEN 'P'::text
                      	  WHEN COALESCE(pr.prac, ''::character varying)::text = 'A'::text AND (pr.zlec IS NULL OR COALESCE(pr.zlec, ''::character varying)::text = 'A'::text) THEN 'P'::text
                      	  WHEN COALESCE(pr.zlec, ''::character varying)::text = 'P'::text AND (pr.prac IS NULL OR COALESCE(pr.prac, ''::character varying)::text = 'A'::text) THEN 'Z'::text
                       	  WHEN COALESCE(pr.zlec, ''::character varying)::text = 'A'::text AND pr.prac IS NULL THEN 'Z'::text
                       	  ELSE NULL::text
                    		END AS zlepr
            		from ka_perso pr ) d
            		";
            s2 = @"	WHERE true ";
            s3 = @" order by d.nazwisko,d.imie ";
            if (WarSelekt != "")
            {
                // A filter x turns " WHERE true " into " WHERE x AND  true ", so an empty
                // WarSelekt leaves every row in.
                s2 = s2.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }
            h1 = s1 + s2 + s3;
            SqlSetCommand(h1);
            SqlOpenQuery();
        }

        public void A91()
        {
            // A rodz_k other than B, C or D leaves tytul at its previous value.
            if (rodz_k == "B")
                tytul = "Kontrola adresów zamieszkania";
            if (rodz_k == "C")
                tytul = "Kontrola adresów zameldowania";
            if (rodz_k == "D")
                tytul = "Kontrola Urzędów Skarbowych";
            
            raport_strona = true;
            raport_move = true;
            raport_nazwa = tytul;
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0");
            
            DruP("p21", "Lp.", "Nazwisko i imię", "Nr księgowy", "Adres", "Kod     ", "Poczta", "Miejscowość");
            // This second header row finishes the split "Kod pocztowy" caption, and spaces pad the
            // other columns.
            DruP("p22", "   ", "               ", "            ", "     ", "pocztowy", "      ", "           ");
        }

        public void A00()
        {
            // An empty rodz_k is normalised to "" so the comparisons in A91 have a plain string to
            // test.
            if ((IsEmpty(rodz_k)))
                rodz_k = "";
            lp = 0;
            TAdres = Tabl("", "", "", "", "", "", "");
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}

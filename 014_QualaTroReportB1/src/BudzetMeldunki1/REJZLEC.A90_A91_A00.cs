/*
 * Builds a yearly register of orders. A00 is the entry point. It defaults the print flags, then
 * calls algorithm 90 and header 91 on the report named by raportShort, and those numbers match A90
 * and A91. A90 reads the company details and opens the order query for rokKalc. A91 sets the
 * report title and prints the two-line column header. A00 then registers the thirteen column
 * captions and starts sorting with empty order and cumulation tables.
 */
namespace QualaTro.Report.B1.BudzetMeldunki1
{
    using QualaTro.Algor;

    public partial class REJZLEC : ReportBase
    {
        public void A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
            SqlOpenQuery(0, null);
            // The company row must be read here, because query slot 0 is reused for the order
            // query just below.
            TFirma = ReadSelect(0);
            s1 = @"
            	SELECT
            		nr_obcy,
            		data,
            		dek.tytul||'/'||pozycja||'/'||coalesce(extract(year from data)::text,'') as numer_zlecenia_zgk,
            		zakres_robot,
            		COALESCE(CASE WHEN o.zlepr::text = 'K'::text THEN kon.skrot::text
                        		  WHEN o.zlepr::text = 'P'::text THEN (per.nazwisko::text || ' '::text) || per.imie::text
            		              WHEN o.zlepr::text = 'Z'::text THEN (per.nazwisko::text || ' '::text) || per.imie::text
                        	   ELSE ''::text END, ''::text) AS inwestor,
            		term_real_od,
            		term_real_do,
            		kwota_b,
            		kwota_n,
            		sub1,
            		sub2,
            		sub3,
            		kierownik,
            		uwagi,
            		status2
            	FROM sl_obiekt o
            	JOIN pr_deklaracja dek ON dek.wersja = o.wersja
            	LEFT JOIN kontr_perso k_p ON k_p.id = o.id_kontr_perso AND k_p.kp::text = o.zlepr::text
            	LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
            	LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            	WHERE rok = :_rok
            	";
            // An extra condition goes ahead of the year filter. For example, a WarSelekt of
            // "status2='A'" gives "WHERE status2='A' AND rok = :_rok".
            if (WarSelekt != "")
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            SqlSetCommand(s1);
            SqlAddParameter("_rok", rokKalc);
            SqlOpenQuery(0, null);
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Rejestr zleceń za rok " + ToString(rokKalc, null);
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK1", 0);
            // The column header starts after the page header lines that NAGLOWEK1 printed.
            LineMove(1, 5);
            selekcja = false;
            // Lines p21 and p22 together form the two-row caption, one cell per column.
            DruP("p21", "Lp.", "Numer     ", "Data      ", "Numer   ", "Inwestor", "Termin     ", "Termin     ", "Wartość", "Wartość", "Zlecenie", "Podzlec.", "Kierownik", "Status  ");
            DruP("p22", "   ", "zamówienia", "zamówienia", "zlecenia", "        ", "rozpoczęcia", "zakończenia", "brutto ", "netto  ", "księgowe", "księgowe", "         ", "zlecenia");
        }

        public void A00()
        {
            // Unset print flags count as false, so later checks see a real boolean.
            druk_zakres = IsEmpty(druk_zakres) ? false : druk_zakres;
            druk_uwagi = IsEmpty(druk_uwagi) ? false : druk_uwagi;
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            lp = 0;
            // Each entry lists the lower-case and upper-case line names together with the caption
            // shown for that column.
            ColumnHide("p00,P00", "Lp.", true);
            ColumnHide("p01,P01", "Numer zamówienia", true);
            ColumnHide("p02,P02", "Data zamówienia", true);
            ColumnHide("p03,P03", "Numer zlecenia", true);
            ColumnHide("p04,P04", "Inwestor", true);
            ColumnHide("p05,P05", "Termin rozpoczęcia", true);
            ColumnHide("p06,P06", "Termin zakończenia", true);
            ColumnHide("p07,P07", "Wartość brutto", true);
            ColumnHide("p08,P08", "Wartość netto", true);
            ColumnHide("p09,P09", "Zlecenie księgowe", true);
            ColumnHide("p10,P10", "Podzlecenie księgowe", true);
            ColumnHide("p11,P11", "Kierownik", true);
            ColumnHide("p12,P12", "Status zlecenia", true);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}

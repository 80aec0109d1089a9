/*
 * Loads the equipment records of the register chosen in the WR20 toolbar into the grid, optionally
 * narrowed to records whose documents name a matching person or place. A00 reads the three toolbar
 * values and builds a filter on id_wp_rejestry. It appends a subquery for each non-empty pattern,
 * then passes the filter and column list to GridSelect, sorted by nr_inw.
 */
using System.Linq;
using QualaTro.Algor;
using QualaTro.Algor.W1;


namespace QualaTro.Algor.W1.CvWyposazenie
{
    public class WPCBWR20 : AlgorBase
    {

        public void A00()
        { 
            rejestr = GetToolStripValue("WR20", "CBWR20"); osoba = ToString(GetToolStripValue("WR20", "TBWR20U")).Replace("'", "''"); miejsce = ToString(GetToolStripValue("WR20", "TBWR20M")).Replace("'", "''");
            wh = " id_wp_rejestry = " + ToString(rejestr);
            // Patterns are inserted into the SQL text with their quotes doubled and used as
            // case-insensitive regular expressions via ~*.
            if (Length(osoba) > 0)
            {
                if (Length(miejsce) > 0)
                {
                    // With both patterns, the UNION keeps a record if either its person or its
                    // place matches, so adding a place widens the person filter rather than
                    // narrowing it.
                    wh = wh + " AND id IN ( SELECT id_wp_ewidencja FROM wp_dokumenty d JOIN wp_osoby o ON d.id_wp_osoby = o.id WHERE o.osoba ~* '" + osoba + "' or o.opis ~* '" + osoba + "' UNION select id_wp_ewidencja from wp_dokumenty d join wp_miejsca m on d.id_wp_miejsca = m.id where m.miejsce ~* '" + miejsce + "' or m.opis ~* '" + miejsce + "') ";
                }
                else
                {
                    wh = wh + " AND id IN (SELECT id_wp_ewidencja FROM wp_dokumenty d JOIN wp_osoby o ON d.id_wp_osoby = o.id WHERE o.osoba ~* '" + osoba + "' or o.opis ~* '" + osoba + "') ";
                }
            }
            else
            {
                if (Length(miejsce) > 0)
                {
                    wh = wh + " AND id IN (select id_wp_ewidencja from wp_dokumenty d join wp_miejsca m on d.id_wp_miejsca = m.id where m.miejsce ~* '" + miejsce + "' or m.opis ~* '" + miejsce + "') ";
                }
                else
                {
                    wh = " id_wp_rejestry = " + ToString(rejestr);
                }
            }
            pola = "" + " id, id_wp_rejestry, nr_inw, nazwa, id_wp_jmiar, ilosc, stan, data, opis, cena, id_sl_vat, cena_brutto, ilosc_wydana, ilosc_zlikw, data_zmiany, kod_kreskowy, nr_seryjny, okres_uzytk, icolor, osoba_add, osoba_update, time_add, time_update " + "";
            // Rows come from wp_ewidencja in nr_inw order.
            GridSelect(pola, "wp_ewidencja", wh, "", "", "", "nr_inw");  
        }        
 
    }
}

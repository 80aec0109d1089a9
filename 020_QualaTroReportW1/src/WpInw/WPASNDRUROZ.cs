/*
 * Loads the data for one inventory sheet report, keyed by the parameter :WI02.id. The header query
 * runs first, and its row is stored in TGr. Then the positions query for the same sheet is set and
 * opened, but not read.
 */
namespace QualaTro.Report.W1.WpInw {
    using QualaTro.Algor;
    
    
    /// <summary>
    ///Klasa obsługi raportu 'WPASNDRUROZ'
    ///</summary>
    public partial class WPASNDRUROZ : ReportBase {
        
        /// <summary>
        ///Metoda obsługi zdarzenia wypełniania grupy
        ///</summary>
        public void A90() {
              // For the person and the place, the code is blanked when the description already
              // begins with it. The code is matched as a regular expression anchored with '^'.
              this.s1 = @"
                  SELECT ark.id, grupa, to_char(d_inw,'dd.MM.yyyy r.'), coalesce(nr_zrodlowy::text,numer::text||coalesce(ark.opis_numeru_ark,'')), rej.symbol, rej.nazwa as rej_nazwa, 
                  case when oso.opis~('^'||oso.osoba) then '' else oso.osoba end, 
                  oso.opis as osoba_opis, 
                  case when mie.opis~('^'||mie.miejsce) then '' else mie.miejsce end,
                  mie.opis as miejsce_opis,
                  ark.rodzaj,
                  ark.sposob,
                  ark.osoba_obecna1,
                  ark.osoba_obecna2,
                  ark.opis_numeru_ark,
                  coalesce(nr_zrodlowy::text,numer::text),
                  'Pole spisowe: '||ark.pole_spisowe  
                  FROM v_wp_arkusze_inw ark
                  JOIN wp_rejestry rej ON ark.id_wp_rejestry = rej.id and ark.id = :WI02.id
                  LEFT JOIN wp_osoby oso on ark.id_wp_osoby = oso.id
                  LEFT JOIN wp_miejsca mie on ark.id_wp_miejsca = mie.id
               ";
              this.SqlSetCommand(this.s1);
              //-Przygotowanie do czytania rowid-u
              this.SqlOpenQuery(0);
              // The header row is kept as an object array in SELECT column order.
              this.TGr = (object[])this.ReadSelect(0);

              // The sort key pads the ordinal as text, so 5 becomes "1000005" and 12 becomes
              // "1000012". Text order then matches numeric order for ordinals 0 to 8999999.
              this.s1 = @"
                  SELECT 	poz.lporz,
            			ewi.nr_inw,
            			poz.nazwa,
            			jmiar.jmiar,
            			coalesce(poz.cena,0),
            			coalesce(poz.ilosc_spisana,0),
            			coalesce(poz.ilosc_stan,0),
            		     (1000000+poz.lporz)::text as sort
                  FROM wp_arkusze_inw_poz poz
                  LEFT JOIN wp_ewidencja ewi ON poz.id_wp_ewidencja = ewi.id 
                  LEFT JOIN wp_jmiar jmiar ON ewi.id_wp_jmiar = jmiar.id
                  WHERE poz.id_wp_arkusze_inw = :WI02.id
                  ORDER BY sort
               ";
              // The cursor is only opened. No position row is fetched in this method.
              this.SqlSetCommand(this.s1);
              //-Przygotowanie do czytania rowid-u
              this.SqlOpenQuery(0);

        }
    }
}

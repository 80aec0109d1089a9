/*
 * Lists equipment register entries with their quantities and values as of a chosen year and month,
 * for a printed report. A90 builds the query, substitutes a selection condition when one is set,
 * binds the period and opens the result. A91 fills in the report title and period subtitle and
 * prints two column header rows. A00 labels the columns, keeps selekcja true only while RunAlgor
 * and Header run with 90 and 91, then sets sorting and number formats.
 */
using System;
using System.Dynamic;
using QualaTro.Algor;
using QualaTro.Report;

namespace QualaTro.Report.W1.Wp02
{
public partial class WPSTANY : ReportBase {
  
  dynamic in1;
  
  public void A90()
  {
    // stan_dok adds quantities for opera '1' and '5' and subtracts '2', '3' and '4', up to the
    // period. Because it is grouped per item, person and place, an item held in two places yields
    // two rows. Opera '7' documents instead raise the price. With cena 100 and '7' documents of 20
    // and 5, wart_netto is 125. The gross column falls back to this net sum when cena_brutto is
    // null. (rok,mc) <= (:rd,:md) compares as a pair, so (2023,12) counts for period (2024,1).
    s1 = @"
            		SELECT
            			rej.symbol as rejestr,
            			rej.nazwa as rej_nazwa,
            			ewi.nr_inw,
            			ewi.nazwa,
            			ewi.kod_kreskowy,
            			jmiar.jmiar,
            			jmiar.nazwa as jmiar_nazwa,
            			coalesce(ewi.ilosc,0),
            			coalesce(ewi.ilosc_wydana,0),
            			coalesce(st.stan_dok,0),
            			coalesce(ewi.ilosc_zlikw,0),
            			coalesce(ewi.stan,0),
            			coalesce(ewi.cena_brutto + (SELECT coalesce(sum(cena_brutto),0.0)
            								 FROM wp_dokumenty
            								 WHERE id_wp_ewidencja = ewi.id and opera='7' and (rok,mc) <= (:rd,:md)),
            				    coalesce(ewi.cena,0) +(SELECT coalesce(sum(cena),0.0)
            						     FROM wp_dokumenty
            							WHERE id_wp_ewidencja = ewi.id and opera='7' and (rok,mc) <= (:rd,:md)),0),
            			vat.st_vat,
            			vat.st_vat_n,
            			ewi.data,
            			ewi.data_zmiany,
            			ewi.nr_seryjny,
            			ewi.okres_uzytk,
            			ewi.ksiegi,
            			ewi.rok,
            			ewi.mc,
            			ewi.rok_kal,
            			ewi.mc_kal,
            			os.osoba,
            			os.opis as osoba_opis,
            			mie.miejsce,
            			mie.opis as miejsce_opis,
            			rpad(rej.symbol,3,' ')||rpad(ewi.nr_inw,20,' ') as sort,
             			coalesce(ewi.cena,0.0) +(SELECT coalesce(sum(cena),0.0)
            				     FROM wp_dokumenty
            					WHERE id_wp_ewidencja = ewi.id and opera='7' and (rok,mc) <= (:rd,:md)) as wart_netto
            		FROM wp_ewidencja ewi
            		JOIN wp_rejestry rej ON ewi.id_wp_rejestry = rej.id
            		LEFT JOIN wp_jmiar jmiar ON ewi.id_wp_jmiar = jmiar.id
            		LEFT JOIN sl_vat vat ON ewi.id_sl_vat = vat.id
            		LEFT JOIN ( SELECT
            					id_wp_ewidencja,
            					id_wp_osoby,
            					id_wp_miejsca,
            					sum(case when opera='1' or opera ='5' then ilosc
            						    when opera='2' or opera = '4' or opera='3' then -ilosc end ) as stan_dok
            	 			FROM wp_dokumenty
            				WHERE (rok,mc) <= (:rd,:md) AND opera <> '7'
            				GROUP BY id_wp_ewidencja, id_wp_osoby, id_wp_miejsca
            				) st ON st.id_wp_ewidencja = ewi.id
            		LEFT JOIN wp_osoby os ON st.id_wp_osoby = os.id
            		LEFT JOIN wp_miejsca mie ON st.id_wp_miejsca = mie.id
            		WHERE true
            		ORDER BY sort
            	";
    // Replaces the WHERE true placeholder with the selection condition; an empty WarSelekt keeps
    // every row.
    if (WarSelekt != "") {s1 = s1.Replace("WHERE true", "WHERE " + WarSelekt + "  ");}
    SqlSetCommand(s1);
    // Both parameters feed all four period comparisons in the query.
    SqlAddParameter("rd", roka);
    SqlAddParameter("md", mca);
    SqlOpenQuery(0, null);
  }
  
  public void A91()
  {
    raport_strona = true;
    raport_move = true;
    raport_nazwa = "Stan wyposażenia";
    raport_selekcja = true;
    
    // The subtitle is built from mcKala and rokKala, not from the mca and roka bound in the query.
    raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
    
    raport_nazwa_rm2 = "";
    RunAlgor("NAGLOWEK1", 0); 
    DruP("p21", "Rej", "Nr inwentarzowy", "Nazwa", "J.m.", "Cena", "Stan", "Wartość", "Osoba odpowiedzialna", "Miejsce użytkowania", "Data");
    // Adds the netto label under the Cena and Wartość headings only when net values are printed.
    if (netto) 
    {
      DruP("p22", "  ", "           ", "     ", "    ", "netto", "   ", "netto  ", "          ", "                   ", "wprowadz.");
    }
    else 
    {
      DruP("p22", "  ", "                ", "     ", "     ", "    ", "      ", "       ", "          ", "                   ", "wprowadz.");
    }

  }
  
  public void A00()
  {
      // Gives druk_rej a false default when it is empty.
      druk_rej = (IsEmpty(druk_rej)) ? false : druk_rej;
      ColumnHide("p00", "Rejestr", true);
      ColumnHide("p01", "Numer inwentarzowy", true);
      ColumnHide("p02", "Nazwa", true);
      ColumnHide("p03", "Jednostka miary", true);
      ColumnHide("p04", "Cena", true);
      ColumnHide("p05", "Stan", true);
      ColumnHide("p06", "Wartość", true);
      ColumnHide("p07", "Osoba odpowiedzialna", true);
      ColumnHide("p08", "Miejsce użytkowania", true);
      ColumnHide("p09", "Data wprowadzenia", true);
      selekcja = true;
      RunAlgor(raportShort, 90);
      Header(raportShort, 91);
      selekcja = false;
      TOrder = Tabl(28);
      TKumul = Tabl(3, 0);
      SqlSorti("t", TOrder, TKumul);
      FormatDot("p01", 5, -2);
      FormatDot("p02", 5, -2);
      FormatDot("p03", 5, -2);
  }
  

}
}

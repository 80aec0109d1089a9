/*
 * Lists equipment items by register and place of use, with each item's stock at a place as of a
 * chosen year and month, and prints place and register subtotals. A00 prepares the run: it resets
 * the totals, sets column visibility, runs the query (A90) and the header (A91), and sets the sort
 * order. A01 prints each row and adds it into the place totals in T1. A02 rolls T1 into the
 * register totals in T2 and clears T1; A03 prints T2 and clears it. So for each register, A02 has
 * to close every place before A03 prints. A99 declares the selection controls, and Init declares
 * the columns and formats of every row type that DruP prints.
 */
using System;


namespace QualaTro.Report.W1.Wp01
{

   public class WP04 : QualaTro.Algor.ReportBase
   {
      /// <summary>
      /// Builds the stock query and opens it. The inner subquery sums document quantities per item
      /// and place: operations '1' and '5' add, '2', '3' and '4' subtract, and any other code
      /// counts as zero. For example, +5 under operation 1 and 2 under operation 3 at one place
      /// give stan 3. Only groups whose sum is above zero are kept, so a place netting to 0 drops
      /// out.
      /// </summary>
      public void A90()
         {
         // A01 reads the result by 0-based index: t[1] symbol, t[3] inventory number, t[5] name,
         // t[6] unit, t[11] price, t[15] place, t[16] place description, t[17] place stock, t[18]
         // earliest document date. A00 sorts on column 21, so adding or reordering columns shifts
         // all of these. (dok.rok, dok.mc) <= (:rd,:md) is a row comparison: it keeps documents
         // from earlier years, and from year rd only up to month md. Items with no positive place
         // stock still appear through the LEFT JOIN, with stan_o 0. uz_koniec treats a null
         // okres_uzytk as 0 months. rpad pads each part of the sort key to a fixed width, so
         // string order sorts by register, then place, then inventory number. rpad also cuts
         // longer values.
         s1 = @"
                  SELECT
                     ewi.id, rej.symbol , rej.nazwa as nazwa_rej, ewi.nr_inw, ewi.kod_kreskowy, ewi.nazwa, jmiar.jmiar,
            	    coalesce(ewi.ilosc,0), coalesce(ewi.ilosc_wydana,0),
                     coalesce(ewi.ilosc_zlikw,0),
            	    coalesce(ewi.stan,0),
            	    coalesce(ewi.cena_obecna,0), vat.st_vat, ewi.data as d_wprowadznia, ewi.data_zmiany, stany.miejsce,
                     stany.opis as opis_mie, coalesce(stany.stan,0) as stan_o,
                     data_d, ewi.okres_uzytk, data_d + coalesce(ewi.okres_uzytk,0)*(interval  '1 month') as uz_koniec,
                     rpad(rej.symbol,3,' ')||rpad(coalesce(stany.miejsce,''),15,' ')||rpad(coalesce(ewi.nr_inw,''),20,' ') AS sort
                  FROM wp_ewidencja ewi
                  JOIN wp_rejestry rej ON ewi.id_wp_rejestry = rej.id
                  LEFT JOIN wp_jmiar jmiar ON ewi.id_wp_jmiar = jmiar.id
                  LEFT JOIN sl_vat vat ON ewi.id_sl_vat = vat.id
                  LEFT JOIN (
                     SELECT id, miejsce, opis, stan , data_d FROM (
                        SELECT ewi.id, mie.miejsce, mie.opis, min(dok.data) as data_d,
                        sum( case when dok.opera = '1' or dok.opera = '5' then dok.ilosc when dok.opera = '2' or dok.opera = '3' or dok.opera = '4' then -dok.ilosc else 0 end ) AS stan
            	   FROM wp_ewidencja ewi
                    LEFT JOIN wp_dokumenty dok ON ewi.id = dok.id_wp_ewidencja
                    LEFT JOIN wp_miejsca mie ON dok.id_wp_miejsca = mie.id
                    WHERE (dok.rok, dok.mc) <=(:rd,:md)
                    GROUP BY ewi.id, mie.miejsce, mie.opis
                    ) gr
                    WHERE gr.stan > 0
                  ) stany ON stany.id = ewi.id
                  WHERE true
                  ORDER BY sort
               ";
         // The query text must keep the literal 'WHERE true', because the selection condition is
         // spliced in by replacing it. An empty WarSelekt leaves the query unfiltered. The
         // condition can use the aliases ewi, rej and stany defined above.
         if (WarSelekt != "") s1 = s1.Replace("WHERE true", "WHERE " + WarSelekt + "  ");
         SqlSetCommand(s1);
         // Binds the :rd and :md placeholders by name to the year and month for which stock is
         // computed.
         SqlAddParameter("rd", roka);
         SqlAddParameter("md", mca);
         SqlOpenQuery(0);
         }

      /// <summary>
      /// Sets the report flags and title, and builds the subtitle from the month and year passed to
      /// MiesiacRok.
      /// </summary>
      public void A91()     //  nagłówek
         {
         raport_strona = true;
         raport_move = true;

         raport_nazwa = "Wyposażenie wg miejsc";
         raport_selekcja = true;
         raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
         raport_nazwa_rm2 = "";

         // A00 settles opisy_miejsc before it calls Header, so this choice follows the checkbox
         // value or its false default.
         if (opisy_miejsc) RunAlgor("NAGLOWEK0", 0);
         else RunAlgor("NAGLOWEK1", 0);

         // Each header row gives ten titles, one for each p21 and p22 column declared in Init, in
         // the same order as the values A01 prints. p22 adds second lines under the date and the
         // two Stan titles.
         DruP("p21", "Rej", "Nr inwent.", "J.m.", "Nazwa", "Miejsce", "Opis miejsca", "Data   ", "Cena", "Stan", "Stan");
         DruP("p22", "   ", "          ", "    ", "     ", "       ", "            ", "wydania", "    ", "ilość", "wartość");
         }

      /// <summary>
      /// Runs before any row: clears both accumulators, settles the place-description flag, runs
      /// the query and the header with selekcja raised only around those two calls, then sets the
      /// sort.
      /// </summary>
      public void A00()     //  reset
         {
         // Slots [0] and [1] hold text: the place and its description in T1, the register symbol
         // in T2[0]. Slots [2] and [3] hold the summed quantity and value, starting at 0.0m so the
         // sums stay decimal.
         T1 = Tabl("", "", 0.0m, 0.0m);
         T2 = Tabl("", "", 0.0m, 0.0m);
         // An unset flag is treated as false, so the p05 column is hidden by default. When the
         // flag is true, the last ColumnHide argument is false, which keeps the column visible,
         // and Orientacja(0) is applied.
         if (IsEmpty(opisy_miejsc)) opisy_miejsc = false;
	 if (opisy_miejsc) 
	        {
		ColumnHide("p05", "Opisy miejsc", false);
		Orientacja(0);
	        opisy_miejsc = true;
		}
	 else ColumnHide("p05", "Opisy miejsc", true);

         selekcja = true;
         // The numbers 90 and 91 are those of A90 and A91 in this class.
         RunAlgor(raportShort, 90);
         Header(raportShort, 91);
         selekcja = false;
         // Tabl(21) names result column 21, the padded sort key, as the ordering column. It is
         // passed with TKumul to SqlSorti for the t rows.
         TOrder = Tabl(21);
         TKumul = Tabl(18, 3, 0);
         SqlSorti("t", TOrder, TKumul);

         FormatDot("p01", 8, -2);
         FormatDot("p02", 8, -2);
         }

      /// <summary>
      /// Prints one detail row and adds it into the place totals. The value is price times place
      /// stock rounded to two places, e.g. 1.333 × 3 = 3.999 → 4.00. The same rounded figure goes
      /// into T1[3], so subtotals are sums of the printed values.
      /// </summary>
      public void A01()     //  a01
         {

         DruP("p01", t[1], t[3], t[6], t[5], t[15], t[16], t[18],
            t[11], t[17], 
            Round(t[11]*t[17],2));

         // The register symbol and the place fields are overwritten on every row. At a break they
         // hold the last row of the group, which is what A02 and A03 use as labels.
         T2[0] = t[1];

         T1[0] = t[15];
         T1[1] = t[16];
         T1[2] = T1[2] + t[17];
         T1[3] = T1[3] + Round(t[11]*t[17],2);
         } 

      /// <summary>
      /// Prints the place subtotal, labelled place-description, then adds its quantity and value
      /// into T2 before resetting T1. Clearing T1 before the two additions would drop this place
      /// from the register total.
      /// </summary>
      public void A02()     //  a02
         {
         DruP("p02", "", "", "Razem miejsce", "", T1[0] + "-" + T1[1], "", "", "", T1[2], +T1[3]);
         T2[2] = T2[2] + T1[2];
         T2[3] = T2[3] + T1[3];
         T1 = Tabl("", "", 0.0m, 0.0m);
         }

      /// <summary>
      /// Prints the register subtotal from T2 and clears it. It adds nothing itself, so T2 holds
      /// only places already closed by A02. For example, places with quantities 3 and 2 give 5 only
      /// if A02 ran for both first.
      /// </summary>
      public void A03()     //  a03
         {
         DruP("p02", "", "", "Razem rejestr  " + T2[0], "", "", "", "", "", T2[2], T2[3]);
         T2 = Tabl("", "", 0.0m, 0.0m);
         }

      /// <summary>
      /// Declares the selection controls. The shared settings are assigned once and passed to every
      /// WARS call, so changing one affects all controls unless a call overrides it inline. The
      /// checkbox does this with visibility 1 and empty operator strings.
      /// </summary>
      public void A99()     //  end
         {
       choiceList = "";
       dropDownStyle = 0;
       maskEdit = "";
       widocznosc = 3;
       varName = "kon";
       fieldName = "mag.magazyn";
       parName = "kkk";
       maxLength = 10;
       numLength = 10;
       dotLength = 0;
       foreColor = "0;0;0";
       backColor1 = "230;232;222";
       backColor2 = "237;235;224";
       gradientStyle = 0;
       oper = "";
       equal = "";
       lessThen = "";
       greaterThen = "";
       // The field names rej.symbol, ewi.nr_inw, ewi.nazwa and stany.miejsce use the table aliases
       // of A90's query.
       WARS(this, "ComboBox", maxLength, numLength, dotLength, "select symbol as v, symbol||' - '||nazwa as k from wp_rejestry  order by k",
       dropDownStyle, "C", "rej", "rej.symbol", "ry", widocznosc, "Rejestr", foreColor, backColor1, backColor2, gradientStyle, oper, equal,
       lessThen, greaterThen);
       // PostgreSQL requires the DISTINCT ON expression to lead the ORDER BY, so this list is
       // ordered by nr_inw. If an inventory number has several names, the label uses whichever
       // grouped row comes first.
       WARS(this, "ComboBox", maxLength, numLength, dotLength, "select distinct on (nr_inw) nr_inw as v, nr_inw||' - '||coalesce(nazwa,'') as k from wp_ewidencja group by nr_inw, nazwa order by nr_inw",
       dropDownStyle, "C", "nri", "ewi.nr_inw", "ni", widocznosc, "Nr inwentarzowy", foreColor, backColor1, backColor2, gradientStyle, oper, equal,
       lessThen, greaterThen);
       WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,
       "ewi.nazwa", "ewi.nazwa", "ewi.nazwa", widocznosc, "Nazwa", foreColor, backColor1, backColor2, gradientStyle, oper, equal,
       lessThen, greaterThen);

       // stany.miejsce comes from A90's LEFT JOIN and is null for items that have no place with
       // positive stock.
       WARS(this, "ComboBox", maxLength, numLength, dotLength, "select miejsce as v, miejsce||' - '||coalesce(opis,'') as k from wp_miejsca  order by k",
       dropDownStyle, "C", "miej", "stany.miejsce", "da", widocznosc, "Miejsce użytkowania", foreColor, backColor1, backColor2, gradientStyle, oper, equal,
       lessThen, greaterThen);

       // The checkbox is bound to the opisy_miejsc variable read in A00 and A91, not to a query
       // column, so it passes no field names.
       WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
       "opisy_miejsc", "", "", 1, "Ukryć opisy miejsc", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);

       ComboRokMc(true);
         }

      /// <summary>
      /// Declares each row type's columns left to right, one column per Rtf call, with its width or
      /// format, font, alignment and colours. p21, p22, p01 and p02 get ten columns each, matching
      /// the ten values their DruP calls pass. Adding a printed value therefore means adding an Rtf
      /// line for that row at the same position.
      /// </summary>
      public override void Init()
         {
Rtf("x00", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
Rtf("x00", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
Rtf("x00", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
Rtf("x01", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
Rtf("x01", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
Rtf("x01", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
Rtf("x02", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleRight, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
Rtf("x02", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
Rtf("x02", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
Rtf("x03", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleRight, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
Rtf("x03", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
Rtf("x03", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleRight, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
Rtf("x04", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleRight, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
Rtf("x04", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
Rtf("x04", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
// The widths 3, 11, 3, 28, 13 and 30 repeat in p01, and in p02 with 27 for the fourth, so detail
// and subtotal cells line up under the titles.
Rtf("p21", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p21", "11X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p21", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p21", "28X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p21", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p21", "30X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p21", "9X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p21", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p21", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p21", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p22", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p22", "11X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p22", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p22", "28X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p22", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p22", "30X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p22", "9X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p22", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p22", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p22", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p00", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
Rtf("p00", "14X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
Rtf("p00", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
Rtf("p00", "28X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
Rtf("p00", "12X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
Rtf("p00", "30X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
Rtf("p00", "9X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
Rtf("p00", "9X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
Rtf("p00", "9X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
Rtf("p00", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
// In p01 the seventh column takes the date t[18]. The ninth column shows the place stock with a
// numeric pattern of four required and one optional decimal. The price and value columns are 10
// wide and right-aligned.
Rtf("p01", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p01", "11X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p01", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p01", "28Z", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p01", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p01", "30Z", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p01", "Add.MM.yyyy", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p01", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p01", "###### ### ##0.0000#", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p01", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
// p02 takes the label 'Razem miejsce' or 'Razem rejestr' in its third column and the totals in its
// ninth and tenth. The quantity uses the same numeric pattern as p01.
Rtf("p02", "3X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p02", "11X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p02", "3X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p02", "27X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p02", "13X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p02", "30X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.MiddleRight, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p02", "10X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.MiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p02", "###### ### ##0.0000#", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
Rtf("p02", "10X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.MiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
         Rozmiar(0,0);     
Orientacja(true);     
SeparatorBeforeFirstColumn("x04", false);     
FormatRow("x01", 4, 0, 5, 4, 2, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);     
TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);     
BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);     
FormatRow("x02", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);     
FormatRow("x03", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);     
FormatRow("x04", 1, 0, 5, 0, 2, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);     
BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);     
FormatRow("p21", 2, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew11, System.Drawing.KnownColor.Black);     
FormatRow("p22", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew11, System.Drawing.KnownColor.Black);     
TopBorder("p21", 0, 10, 0, 2, System.Drawing.KnownColor.Black);     
BottomBorder("p21", 0, 0, 0, 2, 0, System.Drawing.KnownColor.Black);     
TopBorder("p22", 0, 0, 0, 2, System.Drawing.KnownColor.Black);     
BottomBorder("p22", 0, 10, 2, 2, 0, System.Drawing.KnownColor.Black);     
FormatRow("p01", 0, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew11, System.Drawing.KnownColor.Black);     
FormatRow("p02", 4, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew11, System.Drawing.KnownColor.Black);     
TopBorder("p01", 0, 0, 0, 2, System.Drawing.KnownColor.Black);     
BottomBorder("p01", 0, 10, 0, 2, 0, System.Drawing.KnownColor.Black);     
TopBorder("p02", 0, 10, 0, 2, System.Drawing.KnownColor.Black);     
BottomBorder("p02", 0, 10, 0, 2, 0, System.Drawing.KnownColor.Black);     
         }

      }
}

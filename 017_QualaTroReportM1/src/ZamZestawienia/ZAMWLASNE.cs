/*
 * Prints a position-level listing of own purchase orders, grouped by register and order number,
 * with value totals per order and per register. A00 drives the run. It starts the steps numbered
 * 90 and 91, which match A90 (builds and opens the query, spliced with WarSelekt) and A91 (prints
 * the page title and column header). It then resets the counters and calls SqlSorti with "t", the
 * array A01 reads row values from. A01 prints each position and adds its value to sum and sum1,
 * A02 prints an order total and A03 a register total. A99 declares the selection fields, whose
 * expressions use A90's table aliases, and Init defines the x00–x04 and p00–p04 row styles that
 * DruP fills.
 */
namespace QualaTro.Report.M1.ZamZestawienia
{
    using QualaTro.Algor;
    using System;
    using System.Drawing;
    using System.Linq;
    
    /// <summary>
    /// A00 initializes the variables lp, lp1, sum, sum1, rej and nr, and A01–A03 read and update
    /// them between calls.
    /// </summary>
    public class ZAMWLASNE : ReportBase
    {
        /// <summary>
        /// Builds the one-row-per-position query and opens it. A01 reads the columns by position:
        /// t[1] register through t[10] realized quantity, then t[15] the project label, in the same
        /// order as the header labels in A91.
        /// </summary>
        public void A90()
        {
            // The sort key is the register padded to 3 characters, then the year, then the number
            // zero-padded to 12 digits, so register "ZD" with number 57 sorts as "ZD " + year +
            // "000000000057" and numbers order numerically within a year. The name is the
            // employee's name for types Z and P, the contractor short name for K, and null for any
            // other type. In a foreign currency the price is cena0w*kurs rounded to 4 places:
            // 2.5*4.3215 = 10.80375 gives 10.8038, and times quantity 3 gives 32.4114, rounded to
            // 32.41. "WHERE true" is the anchor for the filter.
            s1 = @"
            	SELECT
            		rpad(rej.rejestr,3,' ')||zam.rok_kal::text||lpad(numer::text,12,'0') as sort,
            		rej.rejestr,
            		numer,
            		data,
            		case when zam.zlepr='Z' then coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
            		     when zam.zlepr='P' then  coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
            	     	when zam.zlepr='K' then coalesce(kontr.skrot,' ')
            		end	as nazwa,
            		sl.nazwa as indek,
            		jm.jmiar,
            		ilosc,
            		case when zam.id_ks_waluta is null  then coalesce(cena0,0) else coalesce(round(poz.cena0w*zam.kurs,4),0) end as cena0,
            		case when zam.id_ks_waluta is null  then coalesce(round(coalesce(cena0,0)*ilosc,2),0) else coalesce(round(coalesce(round(poz.cena0w*zam.kurs,4),0)*ilosc,2),0) end as wartosc,
            		coalesce(ilosc_stan,0),
            		poz.id_mg_slin,
            		zam.id_kontr_perso,
            		zam.zlepr,
            		zam.status,
            		pro.nr_projekt::text||'.'||pro.nr_projekt2
            	FROM mg_zam_wlasne zam
            	JOIN mg_zam_wlasne_poz poz ON poz.id_mg_zam_wlasne = zam.id
            	JOIN mg_zam_rejestry rej ON rej.id = zam.id_mg_zam_rejestry
            	LEFT JOIN mg_jmiar jm ON jm.id = poz.id_mg_jmiar
            	LEFT JOIN sl_vat vat ON vat.id = poz.id_sl_vat
            	LEFT JOIN mg_magazyny mag ON mag.id = poz.id_mg_magazyny
            	LEFT JOIN mg_slin sl on sl.id=poz.id_mg_slin
            	LEFT JOIN kontr_perso kope ON kope.id = zam.id_kontr_perso
            	LEFT JOIN kontr kontr ON kope.id_kontr=kontr.id
            	LEFT JOIN ka_perso prac ON kope.id_perso=prac.id
            	LEFT JOIN ks_waluta wal on wal.id=zam.id_ks_waluta
            	LEFT JOIN produkcja.projekt pro on pro.id=coalesce(poz.id_projekt,zam.id_projekt)
            	left join produkcja.projekt_rejestr r on r.id=pro.id_projekt_rejestr
            	WHERE true
            	ORDER BY sort,poz.lporz
            ";

            
            // A non-empty filter goes in front of the placeholder, so "WHERE true" becomes "WHERE
            // <cond> AND  true". The condition therefore needs no leading AND, and the trailing
            // true keeps the SQL valid.
            if(WarSelekt != "")
            {
                // Replace is case-sensitive and rewrites every match, so the query must contain
                // exactly one uppercase WHERE; the lowercase join keywords are not touched.
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");

            }

            // The command text is taken from s1 after the splice, so any change to the query must
            // happen before this call and before SqlOpenQuery.
            SqlSetCommand(s1);
            
            SqlOpenQuery();
 
        }

        

        /// <summary>
        /// Sets the report title and flags, runs the NAGLOWEK1 algorithm, then prints the p01 row.
        /// That row has 12 labels, one per p01 column style defined in Init.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;

            // Title printed by the header; the two empty rm1/rm2 names below it print nothing
            // extra.
            raport_nazwa = "Zestawienie zamówień do dostawcy";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            raport_selekcja = true;

            RunAlgor("NAGLOWEK1");   // <= Wywołanie algorytmu wydruku nagłowka strony
            //--------------------------------------------------------------------------
            // Naglowek strony
            //--------------------------------------------------------------------------
            DruP(new [] { "p01", "Lp","Rejestr ", "Numer", "Data","Dostawca","Asortyment", "J.M. ", "Ilość", "Cena", "Wartość","Realizacja","Projekt" });  // Drukowanie wiersza (linii) z nagłowkiem strony nr 01
           
            //-------------------------------------------------------
        }




        /// <summary>
        /// Entry step of the report. The order matters: query first, then header, then column
        /// header registration, then the counters, and only then SqlSorti, which starts delivering
        /// rows.
        /// </summary>
        public void A00()
        {
            raport = "ZAMWLASNE";

            // The numbers 90 and 91 match A90 and A91 of this class, so the query is opened before
            // the header is printed.
            RunAlgor(raport, 90);    // Wywołanie algorytmu wydruku informacji o selekcji
            // selekcja is true only while step 91 runs and is cleared before Header registers the
            // same step as the column header for new pages.
            selekcja = true;

            RunAlgor(raport, 91);   // <= Wywołanie algorytmu wydruku nagłowka strony

            selekcja = false;
            Header(raport, 91);  // Nagłówek kolumn danych (pismem "normalnym") na otwarcie strony drukowania lub po wywołaniu 'dconsole/print'
            //------------------------------------------------------------------------

            // ZMIENNE INICJUJĄCE (INICJOWANE NA POCZĄTKU RAPORTU TYLKO RAZ)
            lp1 = 0;
            // These are reset only here: lp numbers rows across the whole report, lp1 counts
            // positions of the current order, sum is the order total and sum1 the running value
            // total.
            lp = 0;
            sum = 0;
            sum1 = 0;
            // TOrder and TKumul, built by Tabl with these arguments, are passed to SqlSorti along
            // with "t".
            TOrder = Tabl(0);
            TKumul = Tabl(19, 3);
            SqlSorti("t", TOrder, TKumul);
        }


        
         /// <summary>
         /// Prints one position row and updates the counters and totals that A02 and A03 print.
         /// </summary>
         public void A01() 
         {
            // lp keeps counting across orders, while lp1 restarts after each A02 call, so lp1 is
            // the position count within the order.
            lp = lp + 1;
            lp1 = lp1 + 1;
            // Twelve cells matching the twelve p02 styles: the running number, then query columns
            // 1–10 and the project label in t[15].
            DruP("p02", lp, t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[15]);

            // t[9] is the value already rounded to 2 places in SQL, added to both the order total
            // and the running total.
            sum = sum + t[9];
            sum1=sum1+t[9];
            // The last row's register and order number are kept so the total lines can be labelled
            // after the row values change.
            rej = t[1];
            nr = t[2];

            
         }

         /// <summary>
         /// Prints an order total, then starts a new order.
         /// </summary>
         public void A02()
         {
             // The line appears only for orders with two or more positions. Positions of 10.00 and
             // 5.50 give lp1 = 2 and print "Razem <nr> 15.50"; a single position prints nothing.
             if (lp1>1)
                 DruP("p03", "", "Razem", nr, "", "", "", "", "", "", sum, "", "");
             // Both are reset even when no line was printed, so a one-position order's value does
             // not leak into the next order's total.
             sum = 0;
             lp1 = 0;
         }

         /// <summary>
         /// Prints sum1 labelled with the last register. sum1 is reset only in A00, so it holds the
         /// value of every row printed since A00 ran.
         /// </summary>
         public void A03()
         {
            DruP("p04", "", "Razem", rej, "", "", "", "", "", "", sum1, "", "");
         }

         /// <summary>
         /// Declares the selection fields, one WARS call each. The filter expressions use the
         /// aliases from A90 (zam, rej, kontr, sl, poz), so they stay valid only while A90 keeps
         /// those joins. Option lists are SQL returning v (value) and k (label).
         /// </summary>
         public void A99()
          {
               // These locals act as defaults passed by position to most WARS calls below, so
               // changing one changes every field that uses it.
               choiceList   = "";
               dropDownStyle = 0;
               maskEdit     = "";
               widocznosc   = 3;
               varName      = "rej";
               fieldName    = "rej.rejestr";
               parName      = "naz";
               maxLength    = 100;
               numLength    = 10;
               dotLength    = 0;
               // Colours are given as "R;G;B" strings.
               foreColor =  "0;0;0";       // Czarny
               backColor1 = "230;232;222"; // Jasno-szary
               backColor2 = "237;235;224"; // Bardzo jasno-szary
               gradientStyle = 0;          // w dół
               oper = "";
               equal = "";
               lessThen = "";
               greaterThen = "";

               // Order year field: 4 digits, no decimals, operator "=" with rokKal preset as its
               // value. It passes its own lengths instead of numLength and dotLength.
               WARS("Currency", maxLength, 4, 0, choiceList, dropDownStyle, null,

                     "zam.rok_kal", "zam.rok_kal", "zam.rok_kal", widocznosc, "Rok zamówienia", foreColor, backColor1, backColor2, gradientStyle,"=",rokKal,lessThen, greaterThen);
          //========================================================================================================



          WARS("ComboBox", maxLength, numLength, dotLength, "select rejestr as v,rejestr||' '||nazwa as k from mg_zam_rejestry where wl_ob='W'", dropDownStyle, "C",

                    "rej.rejestr", "rej.rejestr", "rej.rejestr", widocznosc, "Rejestr", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
          //========================================================================================================

                sel = @"
            		select -1::smallint as v, '-1 Anulowane'  as k
            		union  select 0::smallint as v, '0 Czeka' as k
            		union  select  2::smallint as v, '2 Realizacja częściowa'    as k
            		union  select  3::smallint as v, 'Zrealizowane'    as k
            		order by v
            		";
                
                // Status offers -1, 0, 2 and 3, ordered by value. The second expression
                // coalesce(zam.status,0) treats orders with no status as 0 "Czeka". The preset
                // "<>" "Zrealizowane" matches the label of value 3, and dropDownStyle 1 replaces
                // the shared default for this field only.
                WARS("ComboBox",maxLength, numLength, dotLength, sel, 1, "",

                    "zam.status", "coalesce(zam.status,0)", "zam.status", widocznosc, "Status", foreColor, backColor1, backColor2, gradientStyle, "<>", "Zrealizowane", lessThen, greaterThen);
          //========================================================================================================


          kon = "select distinct on( skrot) id as v,skrot as k from kontr order by skrot";
          // DISTINCT ON (skrot) with ordering by skrot keeps one id per short name, so contractors
          // sharing a short name appear once with a single id. The filter is on kontr.id, which
          // A90 reaches through kontr_perso.
          WARS("ComboBox", maxLength, numLength, dotLength, kon, dropDownStyle, "",

                 "kontr.id", "kontr.id", "kontr.id", widocznosc, "Dostawca (skrót nazwy)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
          //========================================================================================================

          WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zam.data", "zam.data", "zam.data", 1, "Data zamówienia ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
          //========================================================================================================

          WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "zam.numer", "zam.numer", "zam.numer", widocznosc, "Numer zamówienia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
          //========================================================================================================

          WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sl.indek", "sl.indek", "sl.indek", widocznosc, "Symbol indeksu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
          //========================================================================================================

          WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sl.nazwa", "sl.nazwa", "sl.nazwa", widocznosc, "Nazwa indeksu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
          //========================================================================================================
          pro = @"
            	select  p.id  as v,rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2 as k
            	from produkcja.projekt p
            	left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr
                 ";

          // The filter expression coalesce(poz.id_projekt,zam.id_projekt) mirrors A90's project
          // join, so filtering uses the same project the row prints. Labels are
          // year/register/number.suffix with the number zero-padded to 4 digits, e.g. 42 becomes
          // 0042.
          WARS("ComboBox", maxLength, numLength, dotLength, pro, dropDownStyle, "",

                 "poz.id_projekt", "coalesce(poz.id_projekt,zam.id_projekt)", "poz.id_projekt", widocznosc, "Projekt", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
          //========================================================================================================

          WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "zam.os_przyjmujaca", "zam.os_przyjmujaca", "zam.os_przyjmujaca", widocznosc, "Osoba wystawiająca", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

               }
        
        /// <summary>
        /// Defines named row styles. The Rtf calls for one style are listed in cell order (the
        /// trailing //n numbers), and DruP fills cells in that order. So p02, p03 and p04 each need
        /// 12 entries to match the 12 values that A01–A03 print, and p01 needs 12 to match the 12
        /// header labels.
        /// </summary>
        public override void Init()
        {
  	        // x00–x04 each have three Courier columns 37, 5 and 43 wide, differing only in
  	        // alignment and the boolean flag. FormatRow and the borders below give them their
  	        // sections.
  	        Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //0
            Rtf("x00",  "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);//1
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);//2
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //0
            Rtf("x01",  "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);//1
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);//2
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.VCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
            Rtf("x02",  "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.VCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
            Rtf("x03",  "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.VCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.VCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
            Rtf("x04",  "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            //PAGE HEADER
            Rtf("p00",  "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//0
            // p00 is a red variant with narrower widths than p01, for example 4 against 6 for
            // column 1 and 33 against 35 for column 5.
            Rtf("p00",  "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//1
            Rtf("p00",  "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//2
            Rtf("p00",  "8X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//3
            Rtf("p00", "23X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//4
            Rtf("p00", "33X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);  //5
            Rtf("p00",  "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//6
            Rtf("p00",  "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//7
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//8
            Rtf("p00", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//9
            Rtf("p00",  "8X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//10
            Rtf("p00",  "8X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//11

            //PAGE ROW
            Rtf("p01",  "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//0
            // p01 styles the column header row printed by A91, with the same widths as the data
            // row p02.
            Rtf("p01",  "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//1
            Rtf("p01",  "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//2
            Rtf("p01",  "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//3
            Rtf("p01", "23X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//4
            Rtf("p01", "35X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//5
            Rtf("p01",  "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//6
            Rtf("p01",  "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//7
            Rtf("p01", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//8
            Rtf("p01", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//9
            Rtf("p01",  "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//10
            Rtf("p01",  "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//11

            //PAGE ROW
            Rtf("p02",  "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//0
            Rtf("p02",  "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//1
            Rtf("p02",  "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//2
            // Column 3 is the order date, formatted as day.month.year.
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//3
            Rtf("p02", "23Z", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//4
            Rtf("p02", "34Z", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//5
            Rtf("p02",  "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//6
            // Quantity allows up to four decimals. Groups are separated by spaces, and the
            // sections cover positive, negative and zero values separately.
            Rtf("p02", "{## ### ### ##0.####;-## ### ### ##0.####;}", Fonts.Arial9, Alignment.Windows, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//7
            // Price and value use two decimals. The value column is the one the p03 and p04 totals
            // line up under.
            Rtf("p02", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Windows, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//8
            Rtf("p02", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Windows, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//9
            // The realized quantity column is also shown with two decimals, unlike the
            // four-decimal quantity column.
            Rtf("p02",  "{## ### ### ##0.00;-## ### ### ##0.00;}", Fonts.Arial9, Alignment.Windows, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//10
            Rtf("p02",  "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//11

//PAGE GROUP TOTAL
            Rtf("p03",  "4X", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//0
            // p03 is the bold order-total row. Column 1 receives "Razem", column 2 the order
            // number and column 9 the sum, while the other cells receive empty strings.
            Rtf("p03",  "6X", Fonts.Arial9Bold, Alignment.Right, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);//1
            Rtf("p03",  "7X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//2
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//3
            Rtf("p03", "23X", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//4
            Rtf("p03", "34X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//5
            Rtf("p03",  "3X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//6
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Windows, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//7
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Windows, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//8
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Windows, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//9
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Windows, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//10
            Rtf("p03",  "9X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//11    

 //PAGE SUM
            Rtf("p04",  "4X", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);//0
            // p04 repeats the p03 layout in navy for the register total, with the register code in
            // column 2.
            Rtf("p04",  "6X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);//1
            Rtf("p04",  "7X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);//2
            Rtf("p04", "Add.MM.yyyy", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);//3
            Rtf("p04", "23X", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);//4
            Rtf("p04", "34X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);//5
            Rtf("p04",  "3X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);//6
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Windows, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);//7
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Windows, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);//8
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Windows, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);//9
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Windows, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);//10
            Rtf("p04",  "9X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);//11
 
//Opcje
            Orientacja(true);         
            // After the page options, FormatRow and the border calls refer to the style names
            // defined above, so renaming a style means changing it here, in the Rtf calls and in
            // every DruP call.
            SeparatorBeforeFirstColumn("x04",false);
//---------------------------------------Formaty linii nagłówka strony-------------------------------------->
            //***********sekcja 1***************
             FormatRow("x01", 4, 0, 5, 4,2, Fonts.CourierNew10, KnownColor.DarkSlateGray);      //sepNone=0, sepTab=1, sepCut=2, sepComma=4

            //TOP FirstLineBorder
            TopBorder("x01", 0, 3, 1,4, KnownColor.DarkSlateGray); 
         
            //BOTTOM LastLineBorder
            BottomBorder("x01", 0, 3, 1,2,0, KnownColor.DarkSlateGray);

            //***********sekcja 2***************
            FormatRow("x02", 0, 0, 5, 0,0, Fonts.CourierNew10, KnownColor.DarkSlateGray);      //sepNone=0, sepTab=1, sepCut=2, sepComma=4

            //***********sekcja 3***************
            FormatRow("x03", 0, 0, 5, 0,0, Fonts.CourierNew10, KnownColor.DarkSlateGray);      //sepNone=0, sepTab=1, sepCut=2, sepComma=4

            //***********sekcja 4***************
            FormatRow("x04", 1,0, 5, 0,2, Fonts.CourierNew10, KnownColor.DarkSlateGray);      //sepNone=0, sepTab=1, sepCut=2, sepComma=4

            //BOTTOM LastLineBorder
            BottomBorder("x04", 0, 3,1,2,0, KnownColor.DarkSlateGray);
//-------------------------------------------------------------------------------------------------
//---------------------------------------Formaty  wierszy-------------------------------------->
            FormatRow("p01", 4, 0, 0, 2,3, Fonts.CourierNew12, KnownColor.Black);      //sepNone=0, sepTab=1, sepCut=2, sepComma=4

            //BOTTOM LastLineBorder
            BottomBorder("p01", 0, 12,2,3,0, KnownColor.Black);

            //TOP FirstLineBorder
            TopBorder("p01", 0, 12,2,3, KnownColor.Black);
           

            //***********************************
            FormatRow("p02", 4, 0, 0, 2,2, Fonts.CourierNew12, KnownColor.Black);      //sepNone=0, sepTab=1, sepCut=2, sepComma=4

            //TOP FirstLineBorder
            TopBorder("p02", 0, 12,0,2, KnownColor.Black);

             //BOTTOM LastLineBorder
            BottomBorder("p02", 0, 12,0,2,0, KnownColor.Black);
            //***********************************
            FormatRow("p03", 4, 0, 0, 2,2, Fonts.CourierNew12, KnownColor.Black);      //sepNone=0, sepTab=1, sepCut=2, sepComma=4

            //TOP FirstLineBorder
            TopBorder("p03", 0, 12,0,2, KnownColor.Black);

             //BOTTOM LastLineBorder
            BottomBorder("p03", 0, 12,0,2,0, KnownColor.Black);
            //***********************************
             FormatRow("p04", 4, 0, 0, 2,2, Fonts.CourierNew12, KnownColor.Black);      //sepNone=0, sepTab=1, sepCut=2, sepComma=4

            //TOP FirstLineBorder
            TopBorder("p04", 0, 12,0,2, KnownColor.Black);

             //BOTTOM LastLineBorder
            BottomBorder("p04", 0, 12,0,2,0, KnownColor.Black);
        }
    }
}

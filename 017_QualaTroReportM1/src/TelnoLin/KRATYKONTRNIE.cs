/*
 * Builds a printed report that lists one row per contact person taken from offer orders, showing
 * only that person's most recent order and sorting the list oldest first, so those whose last
 * order is furthest back come first. A90 builds and opens the SQL, putting the user's selection
 * conditions inside the inner query and optionally capping the number of rows. A91 draws the title
 * and a two-line column header. A00 resets the row counter before the query and header are
 * produced, then sorts the rows. A01 prints one numbered row. A99 declares the selection dialog
 * fields whose column names feed those conditions, and Init defines the column widths, alignments
 * and row formats that the header and row keys refer to.
 */
using System;
using System.Drawing;
using System.Globalization;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin {
/// <summary><para>P-W-T-P-A-Y   <see cref="KRATYKONTRNIE" />:<br />
/// &bull; Kontrakty nie odzywajace sie.<br />
/// </para></summary>

public class KRATYKONTRNIE : ReportBase {

public void A90() {

// The inner query uses PostgreSQL DISTINCT ON together with ORDER BY id_kontr_perso, data_zlec
// DESC, so it keeps exactly one row per contact person: the one with the newest data_zlec. The
// outer query then sorts those survivors by that date ascending and then by name. The name
// concatenates nazwa1..nazwa3 with no separator, and each null part becomes an empty string. The
// WHERE true placeholder is where the selection conditions get inserted.
s1 = @"select * 
                   from (SELECT distinct on (id_kontr_perso) coalesce(k.nazwa1,'')||coalesce(k.nazwa2,'')||coalesce(k.nazwa3,'') AS nazwa,
            				r.rejestr,
            				data_zlec
            			 FROM kraty.kro_zlec z
            			 LEFT JOIN kraty.kr_rejestry_ofert r on r.id=z.id_kr_rejestry_ofert
            			 LEFT JOIN kontr_perso kp on kp.id=z.id_kontr_perso
            			 LEFT JOIN kontr k on k.id=kp.id_kontr
            			 WHERE true
            			 ORDER BY id_kontr_perso,data_zlec DESC ) x
            	   ORDER BY data_zlec,nazwa
            		";

	// Replace changes every "WHERE" in the text, and the query holds only the inner one, so "WHERE
	// true" becomes "WHERE <conditions> AND true". The filter therefore runs before DISTINCT ON
	// picks the latest order: a condition on z.data_zlec decides which orders count as a person's
	// last one. Any field name used in A99 must therefore use the inner aliases z, r, k or kp.
	if (WarSelekt != "")
	s1 = s1.Replace("WHERE",$"WHERE {WarSelekt} AND ");

	// The row cap is applied only when a value is present. It is appended after the outer ORDER
	// BY, so it keeps the oldest rows of the already sorted list.
	if (!IsEmpty(ilosc_kontr)) {
	  decimal limit;
	  string ilosc = Convert.ToString(ilosc_kontr);
	  // The value is parsed with the current culture first and then with the invariant culture.
	  // For example, "10.5" under a culture whose decimal separator is a comma fails the first
	  // parse but gives 10.5 on the second. If both parses fail, no limit is added and every row
	  // is returned.
	  if (decimal.TryParse(ilosc, NumberStyles.Number, CultureInfo.CurrentCulture, out limit) || decimal.TryParse(ilosc, NumberStyles.Number, CultureInfo.InvariantCulture, out limit))
	    s1 = s1 + $" limit {limit.ToString(CultureInfo.InvariantCulture)}::int";
	}

	// The finished text, including any conditions and limit, is set as the command and only then
	// opened; the order of these two calls matters.
	SqlSetCommand(s1);
    SqlOpenQuery();

} // A90

public void A91() {

   // Algorytm naglowka generoowanego raportu.
   RunAlgor("NAGLOWEKKRA");

   LineMove(1, 27);
   Draw("STR","Kontrahenci nieodzywający się.", "Verdana", 12, 0, 0, 0, 0, 65, 37, 0);

   // Both header rows use formats that Init defines with four columns (4, 62, 7 and 14 wide), so
   // each DruP passes four texts. The second row carries only "oferty", finishing the two-line
   // title of the date column, and its blanks keep the other columns empty.
   LineMove(1,17);
   DruP("p21", "Lp.", "Kontrahent", "Rejestr", "Data ostatniej");
   DruP("p22", "   ", "          ", "       ", "oferty        ");


} // A91

public void A00() {

   // The row number is reset on each run so that A01 numbers the printed rows from 1 again.
   lp = 1;
   RunAlgor(raportShort, 90);

   // Wyswietlenie  'naglowka ekranowego' dla tego raportu.
   Header(raportShort, 91);



   selekcja = true;
   
   TOrder = Tabl(0);   // znacznik 0 zastosowany tylko raz (przy pierwszym)
   TKumul = Tabl(0);   // znacznik 0 zastosowany tylko raz (przy pierwszym)

   // zastosowanie indeksu do tablicy
   SqlSorti("t",TOrder, TKumul);

} // A00

public void A01() {

  // t[0], t[1] and t[2] follow the query's column order: nazwa, rejestr, data_zlec. Together with
  // lp they fill the four columns of format p01: a 4-wide right-aligned number, the 62-wide name
  // column, the 7-wide register and the date pattern.
  DruY("p01",lp,t[0],t[1],t[2]);

  // The counter is incremented after printing, so the first row shows 1, the second 2, and so on.
  lp += 1;   

} // A01

/** <summary>Parametry selekcji i zakresy.<br/>
 * Podstawowe<br />
 * <i>
 * Poniższe ciągi spowodują zbudowanie struktury zarówno
 * dialogu z ustawieniami parametrów na ekranie, jak i
 * instrukcji SQL, która będzie zawierać "WHERE" warunki
 * użytkownika<br />
 * </i>
 * <b>foreColor</b>=kolor tekstow w oknie selektora<br />
 * <b>backColor1</b>=gorny kolor tla kontrolki <br />
 * <b>backColor2</b>=dolny kolor tla kontrolki<br />
 * <b>gradientStyle</b> = 0 .. 13<br />
 * lub zamiast <b>backColor1</b> mozna podac :<br />
 * <b>backColorBit</b> = "1" - do rozaja ; "2" - do ciemnego turkusu<br />
 * <b>backColorTyp</b> = "D" - using backColor1 to display dialog
 * <i>
 * <p>Opis poszczegolnycn wartosci pol:</p>
 * <ul>
 *  <li><b>maxLength</b> = X.:. (x = preferowana ilosc wyswietlanych znakow ; czyli szerokosc w polu)
 *  <li><b>numLength</b> = X.0:. (x = maksymalna ilosc znakow przed kropka)
 *  <li><b>dotLength</b> = .x:. (x = ilosc miejsc po przecinku przy liczbach)
 *  <li><b>choiceList</b> = sql. . . (raport zwracajacy 2 kolumny) lub plik .json
 *  <li><b>dropDownStyle</b> = 0 =1 =2 (czy uzytkownikowi wolno wprowadzac wartosci samodzielnie)
 *  <li><b>maskEdit</b> = [[___.]___] (maska edycji wprowadzanego parametru)
 *  <li><b>fieldName</b> = sql (nazwa w sql 'b.id' alias 't.nazwa')
 *  <li><b>parName</b> = qwert (nazwa powinna byc unikalna ; domyslnie bierze 'zestaw parametrow')
 * </ul>
 * </i></summary>*/

public void A99() {

   // These fields hold shared defaults read by most WARS calls below. The rows that pass literals
   // instead (visibility 1, empty operators, or a preset operator and value) override only those
   // arguments.
   choiceList = "";
   dropDownStyle = 0;
   maskEdit = "";
   widocznosc = 3;
   varName = "rej";
   fieldName = "rej.rejestr";
   parName = "naz";
   maxLength = 100;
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

   // DISTINCT ON (skrot) gives one choice per abbreviation, using the value as both v and k.
   // Because ' '||nazwa2 is null when nazwa2 is null, coalesce drops the separating space as well.
   // For example, nazwa1 "A", nazwa2 null and nazwa3 "C" give "A C". Only rows whose kp is 'K' are
   // offered.
   sel_skrot = $@"select distinct on (skrot) skrot as v,
			 skrot as k,
			 coalesce(nazwa1)||coalesce(' '||nazwa2,'')||coalesce(' '||nazwa3,'') as o
 		  from kontr_perso k_p
	      inner join kontr k on (k.id = k_p.id_kontr)
	      where k_p.kp = 'K'";


   // The register list returns the id as v and the register text as k, ordered by id. It is used
   // by the first WARS row, whose field r.id matches the r alias of the inner query in A90.
   sel_rej = $@"select id as v,rejestr as k from kraty.kr_rejestry_ofert order by id";

   // Each WARS call adds one dialog field. The control kind is given first, then the shared sizes,
   // an optional choice query, the variable name, the SQL column, a display label and the colour
   // and operator settings.
   WARS("ComboBox",maxLength,numLength,dotLength,sel_rej,dropDownStyle,maskEdit,"rejestr","r.id","",widocznosc,"Rejestr",foreColor,backColor1,backColor2,gradientStyle,@oper,@equal,lessThen,greaterThen);
   // The Currency rows for the offer and order numbers pass visibility 1 and empty operator and
   // value strings instead of the shared widocznosc, oper and equal.
   WARS("Currency",maxLength,numLength,dotLength,@choiceList,dropDownStyle,maskEdit,"nr_oferty","z.nr_oferty","",1,"Numer oferty",foreColor,backColor1,backColor2,gradientStyle,"","",@lessThen,@greaterThen);
   WARS("TextBox",maxLength,numLength,dotLength,@choiceList,dropDownStyle,maskEdit,"nr_podofert","z.nr_podoferty","",widocznosc,"Numer podoferty",foreColor,backColor1,backColor2,gradientStyle,@oper,@equal,lessThen,greaterThen);
   WARS("Currency",maxLength,numLength,dotLength,@choiceList,dropDownStyle,maskEdit,"nr_zlec","z.nr_zlec","",1,"Numer zlecenia",foreColor,backColor1,backColor2,gradientStyle,"","",@lessThen,@greaterThen);
   WARS("TextBox",maxLength,numLength,dotLength,@choiceList,dropDownStyle,maskEdit,"nr_podzlec","z.nr_podzlec","",widocznosc,"Numer podzlecenia",foreColor,backColor1,backColor2,gradientStyle,@oper,@equal,lessThen,greaterThen);
   WARS("MonthCalendar",maxLength,numLength,dotLength,@choiceList,dropDownStyle,maskEdit,"data_zlec","z.data_zlec","",widocznosc,"Data oferty",foreColor,backColor1,backColor2,gradientStyle,"<=>","2014-01-01|2014-12-31",@lessThen,@greaterThen);
   WARS("MonthCalendar",maxLength,numLength,dotLength,@choiceList,dropDownStyle,maskEdit,"data_waznosci","z.data_waznosci","",widocznosc,"Data ważności",foreColor,backColor1,backColor2,gradientStyle,@oper,@equal,lessThen,greaterThen);
   WARS("MonthCalendar",maxLength,numLength,dotLength,@choiceList,dropDownStyle,maskEdit,"data_zadana","z.data_zadana","",widocznosc,"Data oferty",foreColor,backColor1,backColor2,gradientStyle,@oper,@equal,lessThen,greaterThen);
   WARS("MonthCalendar",maxLength,numLength,dotLength,@choiceList,dropDownStyle,maskEdit,"data_potwierdzenia","z.data_potwierdzenia","",widocznosc,"Data potwierdzona",foreColor,backColor1,backColor2,gradientStyle,@oper,@equal,lessThen,greaterThen);
   WARS("TextBox",maxLength,numLength,dotLength,@choiceList,dropDownStyle,maskEdit,"nr_zlec_obcy","z.nr_zlec_obcy","",widocznosc,"Wasz numer",foreColor,backColor1,backColor2,gradientStyle,@oper,@equal,lessThen,greaterThen);
   WARS("TextBox",maxLength,numLength,dotLength,@choiceList,dropDownStyle,maskEdit,"nr_rysunku","z.nr_rysunku","",widocznosc,"Numer rysunku",foreColor,backColor1,backColor2,gradientStyle,@oper,@equal,lessThen,greaterThen);
   WARS("TextBox",maxLength,numLength,dotLength,@choiceList,dropDownStyle,maskEdit,"projekt","z.projekt","",widocznosc,"Projekt",foreColor,backColor1,backColor2,gradientStyle,@oper,@equal,lessThen,greaterThen);
   WARS("TextBox",maxLength,numLength,dotLength,@choiceList,dropDownStyle,maskEdit,"nip","k.nip","nip",widocznosc,"NIP",foreColor,backColor1,backColor2,gradientStyle,@oper,@equal,lessThen,greaterThen);
   WARS("ComboBox",maxLength,numLength,dotLength,sel_skrot,dropDownStyle,maskEdit,"k.skrot","k.skrot","k.skrot",widocznosc,"Skrót kontrahenta",foreColor,backColor1,backColor2,gradientStyle,@oper,@equal,lessThen,greaterThen);
   WARS("TextBox",maxLength,numLength,dotLength,@choiceList,dropDownStyle,maskEdit,"nr_kon","k.nr_kontr","nr_kon",widocznosc,"Numer kontrahenta",foreColor,backColor1,backColor2,gradientStyle,@oper,@equal,lessThen,greaterThen);
   // This row is the only one with an empty SQL column name. It is preset to "=" with 10, and its
   // variable name matches the ilosc_kontr value that A90 reads to build the LIMIT.
   WARS("Currency",maxLength,numLength,dotLength,@choiceList,dropDownStyle,maskEdit,"ilosc_kontr","","",1,"Ilość kontrahentów ?",foreColor,backColor1,backColor2,gradientStyle,"=","10",lessThen,greaterThen);

} // A99
//========--------

/// <summary>
/// Definicje formatowania w wydruku.
/// </summary>

public override void Init() {

      // Each Rtf call appends one column to the format named by its first argument, in call order.
      // Keys x00 to x04 get three columns (37, 5 and 43 wide) in dark slate gray, with the
      // alignment varying per key.
      Rtf("x00","37X",Fonts.CourierNew10,Alignment.Centre ,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x00","5X" ,Fonts.CourierNew10,Alignment.Centre ,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x00","43X",Fonts.CourierNew10,Alignment.Centre ,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x01","37X",Fonts.CourierNew10,Alignment.Left   ,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x01","5X" ,Fonts.CourierNew10,Alignment.Left   ,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x01","43X",Fonts.CourierNew10,Alignment.Left   ,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x02","37X",Fonts.CourierNew10,Alignment.Right  ,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x02","5X" ,Fonts.CourierNew10,Alignment.Left   ,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x02","43X",Fonts.CourierNew10,Alignment.Centre ,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x03","37X",Fonts.CourierNew10,Alignment.Right  ,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x03","5X" ,Fonts.CourierNew10,Alignment.Left   ,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x03","43X",Fonts.CourierNew10,Alignment.Right  ,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x04","37X",Fonts.CourierNew10,Alignment.Right  ,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x04","5X" ,Fonts.CourierNew10,Alignment.Centre ,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x04","43X",Fonts.CourierNew10,Alignment.Centre ,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

      // Keys p00, p21, p22 and P00 each get four black columns of 4, 62, 7 and 14. This matches
      // the four values that A91 passes to DruP.
      Rtf("p00","4X" ,Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p00","62X",Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p00","7X" ,Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p00","14X",Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      // p01 is the data-row format used by A01. Its name column is declared as 62Y rather than
      // 62X, and its last column takes a date pattern instead of a width.
      Rtf("p01","4X"   ,Fonts.CourierNew10,Alignment.Right ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p01","62Y"  ,Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p01","7X"   ,Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p01","Add.MM.yyyy",Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

      Rtf("p21","4X" ,Fonts.CourierNew10,Alignment.Left  ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","62X",Fonts.CourierNew10,Alignment.Left  ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","7X" ,Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","14X",Fonts.CourierNew10,Alignment.Left  ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

      Rtf("p22","4X" ,Fonts.CourierNew10,Alignment.Left  ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","62X",Fonts.CourierNew10,Alignment.Left  ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","7X" ,Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","14X",Fonts.CourierNew10,Alignment.Left  ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
 


      // The upper-case P00 and P01 keys repeat the p00 and p01 layouts, except that P01 centres
      // the number column.
      Rtf("P00","4X" ,Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P00","62X",Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P00","7X" ,Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P00","14X",Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

      Rtf("P01","4X"   ,Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P01","62Y"  ,Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P01","7X"   ,Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P01","Add.MM.yyyy",Fonts.CourierNew10,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // domyslne
      Rozmiar(0,0);
      Skala(100,100);

      // x04 is given no separator before its first column; the other keys keep whatever the base
      // class sets.
      SeparatorBeforeFirstColumn("x04",false);

      // naglowki
      FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray); // X_21
	  TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
	  BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);

	  FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray); // X_40
	  FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray); // X_41
      FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray); // X_50
	  BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);


      // p01, p21, p22 and P01 switch to CourierNew12 in their row format, although their columns
      // were declared with CourierNew10. Each of these formats also gets its own top and bottom
      // border settings.
      FormatRow("p01",1,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
	  TopBorder("p01",0,4,1,0,KnownColor.Black);
	  BottomBorder("p01",0,4,0,0,0,KnownColor.Black);

      FormatRow("p21",2,0,0,0,0,Fonts.CourierNew12,KnownColor.Black); // X_21
	  TopBorder("p21",0,4,1,0,KnownColor.Black);
	  BottomBorder("p21",0,4,0,0,0,KnownColor.Black);

      FormatRow("p22",1,0,0,0,0,Fonts.CourierNew12,KnownColor.Black); // X_21
	  TopBorder("p22",0,4,1,0,KnownColor.Black);
	  BottomBorder("p22",0,4,0,0,0,KnownColor.Black);
 

      FormatRow("P01",0,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
	  TopBorder("P01",0,4,1,0,KnownColor.Black);
	  BottomBorder("P01",0,4,0,0,0,KnownColor.Black);


}


}
}

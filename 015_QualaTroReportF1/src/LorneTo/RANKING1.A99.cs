/*
 * Sets up the input options of a ranking report whose Polish labels concern turnover, debtors,
 * overdue debt and interest on invoices and payments. A99 first fills shared instance fields with
 * the settings most options use: lengths, three-number colour strings and empty comparison
 * strings. It then builds two SQL choice lists and calls the inherited WARS once per option, in
 * the order the options are listed. Each call passes a control kind (ComboBox, TextBox,
 * MonthCalendar, Currency or CheckBox), a choice source, an option name, a label and a value in
 * the slot that otherwise carries equal. Fields are read at each call, so changing one before a
 * call affects that call and every later call that passes it.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Report.F1.LorneTo 
{
  public partial class RANKING1 : ReportBase {
    /// <summary>
    /// Nothing is read back from WARS, so the order of the calls below is the only link between
    /// them.
    /// </summary>
    public void A99() {
      x = 1;
      // d is text built by DataNowS with the pattern yyyy-MM-dd, for example 2000-01-31. Only the
      // dziens calendar call passes it.
      d = DataNowS("yyyy-MM-dd");
      // choiceList is the empty choice source and dropDownStyle 0 the style used by every control
      // that has no SQL list; the ComboBox calls pass their own SQL and mostly 1 instead.
      choiceList = "";
      dropDownStyle = 0;
      maskEdit = "";
      // widocznosc 3 goes to the calls that pass the variable. The others pass a literal 0, 1 or 2
      // in the same slot.
      widocznosc = 3;

      // These three fields are set on the instance here and are not passed as arguments to any
      // WARS call in this method.
      varName = "kon";
      fieldName = "aa.konto";
      parName = "kkk";
      // Every call uses these lengths except saldo_fak, sodset and sodsetw, which pass literal 10
      // and 2 in the numLength and dotLength slots.
      maxLength = 10; numLength = 10; dotLength=0;
      // Colours are three semicolon-separated numbers. The konto call swaps backColor1 for
      // 255;119;81, and every other call passes these fields unchanged.
      foreColor = "0;0;0"; backColor1 = "230;232;222"; backColor2 = "237;235;224";
      gradientStyle = 0; oper = ""; equal = ""; lessThen = ""; greaterThen = "";
      
      // Four rows with v from 1 to 4. The label of row 1 is passed in the equal slot of the srt
      // call, matching that row's k text exactly.
      st = @"select 1 as v, 'Największe obroty' as k union
                  select 2 as v, 'Najwięksi dłużnicy' as k union
                  select 3 as v, 'Największe przeterminowane zadłużenie' as k union
                  select 4 as v, 'Największe odsetki' as k
            		";

      // Builds "code - description" from dictionary positions under the KATPRIOR header. coalesce
      // keeps a row whose opis is null, for example code A, as "A - " rather than a null label.
      sel_kat=@"select p.kods as v,p.kods||' - '||coalesce(p.opis,'') as k
            			from firma_slownik s
            			left join firma_slownik_poz p on s.id=p.id_firma_slownik
            			where s.kods='KATPRIOR' order by p.kods";

      // Unlike the other lists, this one passes widocznosc and null in the mask slot.
      WARS("ComboBox", maxLength, numLength, dotLength, st, 1, null, "srt", "", "", widocznosc, "Rodzaj wydruku", foreColor, backColor1, backColor2, gradientStyle, oper, "Największe obroty", lessThen, greaterThen);

      // The extra column o exists only for order by, so the list reads B, A, B+A. The equal slot
      // holds "B bieżące", the k text of the B row.
      WARS("ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'B bieżące' as k,1 as o union select 'A' as v, 'A archiwum' as k,2 as o union select 'B+A' as v, 'B+A-Wszystko' as k,3 as o order by o", 1, maskEdit, "a_b", "", "", 1, "B-Bieżące,A-Archiwum ,B+A-Wszystko" , foreColor, backColor1, backColor2, gradientStyle, oper, "B bieżące", lessThen, greaterThen);
      
      WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'N należności' as k, 1 as o union select 'Z' as v, 'Z-zobowiązania' as k, 2 as o  order by o ", 1, maskEdit, "n_z", "", "", 1, "N należności, Z zobowiązania", foreColor, backColor1, backColor2, gradientStyle, oper, "N należności", lessThen, greaterThen);

      WARS("ComboBox", maxLength, numLength, dotLength, "select 'K' as v, 'K kontrahent' as k, 1 as o union select 'P' as v, 'P-Pracownik' as k, 2 as o union select 'I' as v, 'I-Pozostałe' as k,3 as o order by o ", 1, maskEdit, "kpi", "", "", 1, "K kontrahent,P pracownik ,I pozostałe" , foreColor, backColor1, backColor2, gradientStyle, oper, "K kontrahent", lessThen, greaterThen);
      
      // Here v is a number but k is its text, so the equal slot holds "1", the label of the first
      // row.
      WARS("ComboBox", maxLength, numLength, dotLength, "select 1 as v, '1' as k union select 2 as v, '2' as k ", 1, maskEdit, "f12", "", "", 1, "1-Nierozliczone, 2-rozliczone" , foreColor, backColor1, backColor2, gradientStyle, oper, "1", lessThen, greaterThen);

      WARS("ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'B' as k union select 'T' as v, 'T' as k ", 1, maskEdit, "bwf", "", "", 1, "Sprawdzić wystąpienie faktury B-Brak, T-faktury " , foreColor, backColor1, backColor2, gradientStyle, oper, "T", lessThen, greaterThen);

      // A free-text option whose label asks for a year and month. No mask is passed, only null.
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "rok_mc", "", "", widocznosc, "Uwzględnić rozrachunki do ROK | MC " , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      // The two sort options pass an empty string in the equal slot instead of a list label.
      WARS("ComboBox", maxLength, numLength, dotLength, "select '1' as v, '1' as k union select '2' as v, '2' as k", 1, maskEdit, "sortg2", "", "", 1, "Sort główny  1 konto,     2-nazwa  " , foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
      WARS("ComboBox", maxLength, numLength, dotLength, "select '1' as v, '1' as k union select '2' as v, '2' as k", 1, maskEdit, "sortf2", "", "", 1, "Sort faktury 1 termin pł. 2- mc obl" , foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
      
      // These two flags are set on the instance between calls, not passed to WARS.
      drusaldo = true;
      drutermin = true;
      // dziens and dzien share the label "Raport na dzień". dziens gets d and widocznosc-slot 3,
      // while dzien gets the empty equal and 0.
      WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "dziens", "", "", 3, "Raport na dzień" , foreColor, backColor1, backColor2, gradientStyle, oper, d, lessThen, greaterThen);
      WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "dzien", "", "", 0, "Raport na dzień" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "d_fak", "", "", 3, "Data faktury" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "d_zap", "", "", 3, "Data zapłaty" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "d_ter", "", "", 3, "Termin płatności" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      
      // Year and month inputs use the Currency kind with the shared 10 and 0 lengths and 2 in the
      // widocznosc slot.
      WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "r_kalf", "", "", 2, "Rok wystawienia faktury" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "m_kalf", "", "", 2, "M-c wystawienia faktury" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "r_kalz", "", "", 2, "Rok dokonania zapłaty" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "m_kalz", "", "", 2, "M-c dokonania zapłaty" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      

      // konto, nr_dowodu, nip, naz_kon, miejsce_kon, kat_priorytet, kod and nr_kon_pr_zl pass
      // their own name in both slots that follow the option name; the other options leave those
      // slots empty.
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "konto", "konto", "konto", widocznosc, "Konto księgowe" , foreColor, "255;119;81", backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_dowodu", "nr_dowodu", "nr_dowodu", widocznosc, "Numer faktury" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "opis", "", "", 1, "Opis na fakturze" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sd", "", "", 1, "Rejestr sd" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_zlece", "", "", 1, "Zlecenie" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_akwiz", "", "", 1, "Akwizytor" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nip", "nip", "nip", widocznosc, "NIP" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "naz_kon", "naz_kon", "naz_kon", widocznosc, "Skrót kontrahenta" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "miejsce_kon", "miejsce_kon", "miejsce_kon", widocznosc, "Miejscowość kontrahenta" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      // The three saldo options all pass 0 in the widocznosc slot; only saldo_fak gets the 10 and
      // 2 lengths.
      WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "saldo_fak", "", "", 0, "Saldo faktury" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "skonta", "", "", 0, "Saldo konta" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "skompen", "", "", 0, "Saldo N i Z kontrahenta" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

      // Only odset and sumfak pass "1" in the equal slot; the other check boxes pass "".
      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odset", "", "", 1, "Drukować kolumny z odsetkami ?" , foreColor, backColor1, backColor2, gradientStyle, oper, "1", lessThen, greaterThen);
      WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "sodset", "", "", 0, "Suma odsetek" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odsetw", "", "", 0, "Drukować kolumny z odsetkami ? ($)" , foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
      WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "sodsetw", "", "", 0, "Suma odsetek ($)" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odset_zw", "", "", 0, "Drukować kolumny z odsetkami ? (zł+$)" , foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);

      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sumfak", "", "", 0, "Analityka faktury" , foreColor, backColor1, backColor2, gradientStyle, oper, "1", lessThen, greaterThen);
      // The only list built from sel_kat. It passes dropDownStyle 0 where the other lists pass 1,
      // and "C" in the mask slot.
      WARS("ComboBox", maxLength, numLength, dotLength, sel_kat, dropDownStyle, "C", "kat_priorytet", "kat_priorytet", "kat_priorytet", 1, "Priorytet" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

      // The last two options pass 1 in the widocznosc slot, not the widocznosc field.
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "kod", "kod", "kod", 1, "Kod pocztowy kontrahenta" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_kon_pr_zl", "nr_kon_pr_zl", "nr_kon_pr_zl", 1, "Nr kontrahenta / pracownika" , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
      
      // After the last call, fields named like the odsetw and sodsetw options, plus the ones
      // ending in 1 and 2 and sodset_zw, are cleared on the instance.
      odsetw = false;
      sodsetw = "";
      sodsetw1 = "";
      sodsetw2 = "";
      sodset_zw=false;
    }
  }
}

/*
 * Builds the parameter form for an interest-note report. A99 first resets a set of shared style
 * and limit fields on the ReportBase instance, then passes them, call after call, to WARS, one
 * call per input field. Each call supplies a control kind, a SQL option list or an empty choice
 * list, a field name, a visibility value, a label and a per-field value. RunAlgor("ROZSELECT", 81)
 * runs only after every field has been registered, so any new field must be added above that call.
 */
using System.Linq;
using System.Data.Odbc;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodsEuro
{
  /// <summary>
  /// Definicja rozbudowa odsetek
  /// </summary>
public partial class NOTAODSETW : ReportBase {


public void A99() 
{
// Stores the value DataNowS returns for the pattern yyyy-MM-dd in the inherited field d, before
// any field is registered.
d = DataNowS("yyyy-MM-dd");
// These assignments overwrite inherited fields that most WARS calls below pass unchanged, so
// editing one of them here alters every call that passes that field rather than a literal.
choiceList = "";
dropDownStyle = 0;
maskEdit = "";
widocznosc = 3;
varName = "kon";
fieldName = "aa.konto";
parName = "kkk";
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
// Both options return v as 'a' or 'b' with a label in k, so whatever reads rodz_rap sees the
// letter, not the label.
sel_rodz_rap = "select 'a' as v, 'Nota odsetkowa' as k union select 'b' as v, 'Zestawienie odsetek' as k";
WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_rodz_rap, dropDownStyle, maskEdit, "rodz_rap", "", "", 1, "Rodzaj raportu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
sel_rodz_fakt = "select 'a' as v, 'Nota z faktur zapłaconych' as k union select 'b' as v, 'Nota z faktur niezapłaconych' as k";
WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_rodz_fakt, dropDownStyle, maskEdit, "rodz_fakt", "", "", 1, "Rodzaj noty odsetkowej", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
// The slot after oper, which most calls fill with the empty equal field, carries a per-field value
// here ("Nota odsetkowa"), as it does for nr (1), iledni (14), kopia (1) and the druk_ checkboxes.
WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "tytul", "", "", widocznosc, "Tytuł noty", foreColor, backColor1, backColor2, gradientStyle, oper, "Nota odsetkowa", lessThen, greaterThen);
WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr", "", "", 1, "Numer początkowy  noty", foreColor, backColor1, backColor2, gradientStyle, oper, 1, lessThen, greaterThen);
sel_banki = "select id as v, kods as k,opis as o from sl_bank where id_ks_waluta is null order by k";
// Passes the literal 1 as dropDownStyle instead of the shared value 0, as the other bank,
// interest-table and envelope combos do.
WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_banki, 1, maskEdit, "id_sl_bank", "", "", widocznosc, "Rachunek bankowy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
sel_bankiw = "select id as v, kods as k,opis as o from sl_bank where id_ks_waluta is not null order by k";
WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_bankiw, 1, maskEdit, "id_sl_bankw", "", "", widocznosc, "Rachunek bankowy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
// The option values are 0, -1 and -2 for statutory, ECB and FIDIC tables, and the PostgreSQL
// ::text casts give the k column one type across the union all branches. Sorting by k orders the
// list alphabetically by label, not by value.
var gg = @"select 0 as v, 'Odsetki ustawowe'::text as k  union all select -1 as v, 'Odsetki EBC'::text as k union all select -2 as v, 'Odsetki FIDIC'::text as k order by k";
WARS(this, "ComboBox", maxLength, numLength, dotLength,gg, 1, maskEdit, "ods_ust_ebc", "", "", widocznosc, "Tabela procentowa : ustawowa, EBC", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "iledni", "", "", widocznosc, "Liczba dni do zapłaty odsetek", foreColor, backColor1, backColor2, gradientStyle, oper, 14, lessThen, greaterThen);
WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "zapis", "", "", widocznosc, "Wykonać zapis do bazy ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "rokmc_zapis", "", "", widocznosc, "Zapis do bazy do  ROK | MC ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_zl", "", "", 1, "Drukować kolumny w złotych ?", foreColor, backColor1, backColor2, gradientStyle, "", "1", lessThen, greaterThen);
WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_wal", "", "", 1, "Drukować kolumny w walucie ?", foreColor, backColor1, backColor2, gradientStyle, "", "0", lessThen, greaterThen);
WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_kurs", "", "", 1, "Drukować kolumny z kursem waluty ?", foreColor, backColor1, backColor2, gradientStyle, "", "0", lessThen, greaterThen);
WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kopia", "", "", 1, "Ilość kopii", foreColor, backColor1, backColor2, gradientStyle, oper, 1, lessThen, greaterThen);
// The inline query shows each user as osoba followed by real_name but sorts by real_name, and
// stores osoba as the value.
WARS(this, "ComboBox", maxLength, numLength, dotLength, "select osoba as v, osoba||' '||real_name as k from iksys.users order by real_name", dropDownStyle, null, "osoba", "", "", widocznosc, "Osoba wystawiająca ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "wersja", "", "", widocznosc, "Wersja napisów", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
// Both branches cast to text so the union of the DLL and DLP envelope options has consistent
// column types.
sel_koperty = "select 'DLL'::text as v, 'DLL 110 x 220 okienko L 35 x 90'::text as k union select 'DLP'::text as v, 'DLP 110 x 220 okienko P 35 x 90'::text as k";
WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_koperty, 1, maskEdit, "koperty", "", "", widocznosc, "Format koperty z okienkiem", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odbiorca", "", "", 1, "Drukować nazwy odbiorców ?", foreColor, backColor1, backColor2, gradientStyle, "", "0", lessThen, greaterThen);
// Passes 0 as the visibility value where its neighbours pass 1, and an empty string rather than
// equal in the value slot. The same pattern recurs for odsetw.
WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odset", "", "", 0, "Drukować kolumny z odsetkami zł ? ", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
// Passes 10 and 2 in the numLength and dotLength slots instead of the shared 10 and 0, the setting
// used by every interest-amount field below.
WARS(this, "Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "sodset", "", "", 1, "Suma odsetek", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
// Passes null where other calls pass two empty strings after the field name. The same difference
// appears for z_kwodsw.
WARS(this, "Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "z_kwods", null, null, 1, "Minimalna kwota odsetek", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odsetw", "", "", 0, "Drukować kolumny z odsetkami wal.? ", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
WARS(this, "Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "sodsetw", "", "", 3, "Suma odsetek ($)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
WARS(this, "Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "z_kwodsw", null, null, 1, "Minimalna kwota odsetek ($)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
// Last step, run once the full field list has been registered.
RunAlgor("ROZSELECT", 81);
} 
}
}

/*
 * Holds the event handlers of the FR06 form, which works with balance confirmations. A05 and A09
 * each parse a year and a month out of the CBROKMCF1 combo into the shared base fields r_kal and
 * m_kal, and then save record fields. A09 builds the record's number from the current numer_lp
 * value, and A11 can veto an action through base.result. A13 reloads the FR06 grid. A99 sets a run
 * of shared layout defaults in base fields and then declares the report's parameter controls one
 * by one through WARS.
 */
using System.Linq;

namespace QualaTro.Algor.F1.AvFinanse {
#line 1 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
#line 234 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
public class FR06 : AlgorBase {


#line 237 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
public void A05() {
#line 240 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// The combo text is split by position: characters 0–3 become the year and characters 5–6 the
// month, so the character at index 4 is skipped as a separator. For example, "1234-56" gives r_kal
// 1234 and m_kal 56.
base.r_kal =  ToInt(Substring(base.ReadCombo("CBROKMCF1"), 0, 4));
#line 241 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
base.m_kal =  ToInt(Substring(base.ReadCombo("CBROKMCF1"), 5, 2));
#line 244 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// Stores the parsed year and month in the record's rok_kal and mc_kal fields, so the saved record
// keeps the period chosen in the combo.
SaveField("rok_kal",  base.r_kal);
#line 245 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
SaveField("mc_kal",  base.m_kal);
#line 247 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
}

#line 250 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
public void A09() {
#line 251 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// Only element 0 of what ReadField returns for numer_lp is used below, as the leading part of the
// number.
base.RF =  base.ReadField("numer_lp");
#line 254 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// Parses the year again rather than relying on A05 having run, so this handler works on its own.
// The month is parsed too, but only r_kal goes into the number.
base.r_kal =  ToInt(Substring(base.ReadCombo("CBROKMCF1"), 0, 4));
#line 255 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
base.m_kal =  ToInt(Substring(base.ReadCombo("CBROKMCF1"), 5, 2));
#line 258 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// The layout of the number depends on whether idfirm equals the literal "WPK".
if ( base.idfirm == "WPK") {
#line 259 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 // Builds "lp/view/year" from numer_lp, element 0 of the :idoddz view value, and the year. For
 // example, numer_lp 12, view value "3" and year 1234 give "12/3/1234".
 base.numer =( ( ( ( ToString(base.RF[(0)]) + "/") + (base.ReadView(":idoddz"))[(0)]) + "/") + ToString(base.r_kal));
#line 260 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
}
#line 262 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
else 

#line 263 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
{
#line 264 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 // Leaves out the middle segment, so the same inputs give "12/1234".
 base.numer =( ( ToString(base.RF[(0)]) + "/") + ToString(base.r_kal));
#line 265 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
}

#line 267 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// The number is only stored after one of the branches has filled base.numer.
SaveField("numer",  base.numer);
#line 270 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
}

#line 273 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
public void A11() {
#line 274 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// Element 0 of the potwierdzenie field decides whether the action may go ahead.
base.Tr =  base.ReadField("potwierdzenie");
#line 276 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// When the confirmation field is filled, a message says that balances with it filled cannot be
// deleted, and result is set to false. When it is empty, this method leaves result unchanged.
if ( !IsEmpty(((object) (base.Tr)[(0)]))) {
#line 277 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
base.ShowM("Nie można kasować  sald z uzupełnionym polem Potwierdzenie", "Finanse", 0, 0);
#line 278 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.result = false;
#line 279 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
}
#line 281 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
return;
#line 282 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
}

#line 284 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
public void A13() {
#line 286 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// Reloads the grid named FR06, the same name as this class.
GridRefresh("FR06");
#line 287 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
return;
#line 295 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
}

#line 298 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
public void A99() {
#line 303 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 // These base fields act as shared defaults for every WARS call below, so they must be assigned
 // before the first call. A call that needs something different passes a literal in that
 // argument's position instead.
 base.choiceList = "";
#line 304 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.dropDownStyle = 0;
#line 305 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.maskEdit = "";
#line 306 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.widocznosc = 3;
#line 308 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.varName = "kon";
#line 309 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.fieldName = "aa.konto";
#line 310 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.parName = "kkk";
#line 311 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.maxLength = 100;
#line 312 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.numLength = 10;
#line 313 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.dotLength = 0;
#line 314 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.foreColor = "0;0;0";
#line 315 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.backColor1 = "230;232;222";
#line 316 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.backColor2 = "237;235;224";
#line 317 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.gradientStyle = 0;
#line 318 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.oper = "";
#line 319 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.equal = "";
#line 320 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.lessThen = "";
#line 321 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.greaterThen = "";
#line 322 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// Checkbox "zerowe" passes "=" and 0 in the operator and value positions, where most later calls
// pass the shared empty operator.
WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, "", base.dropDownStyle, base.maskEdit, "zerowe", "", "", base.widocznosc,  "Drukować potwierdzenia zerowe",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=", 0, base.lessThen, base.greaterThen);
#line 323 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// The title text box passes "Potwierdzenie salda" in the value position, where most calls pass the
// shared empty value.
WARS("TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, null,"tytul", "", "", base.widocznosc,  "Tytuł potwierdzenia",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, "Potwierdzenie salda", base.lessThen, base.greaterThen);
#line 324 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 // The report-type options are built as a SQL union of v/k pairs, so the stored codes are 'a', 'b'
 // and 'c' while k supplies the visible labels.
 base.sel_rodz_rap = "select 'a' as v, 'Nota potwierdzenia sald' as k union select 'b' as v, 'Zestawienie potwierdzeń sald' as k union select 'c' as v, 'Zestawienie potwierdzeń wysyłki sald' as k";
#line 325 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
WARS("ComboBox", base.maxLength, base.numLength, base.dotLength, base.sel_rodz_rap, base.dropDownStyle, base.maskEdit, "rodz_rap", "", "", 1,  "Rodzaj raportu",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
#line 329 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
base.SqlSetCommand("select kods||' '||opis as k from sl_bank where id_ks_waluta is null and coalesce(bank_vat,false)=false order by k limit 1");
#line 330 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
base.SqlOpenQuery(0);
#line 331 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.BZ = base.ReadSelect(0);
#line 334 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.sel_banki = "select id as v, kods||' '||opis as k from sl_bank where id_ks_waluta is null and coalesce(bank_vat,false)=false order by k";
#line 335 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// When IsSelect is true, this combo gets operator "=" and element 0 of BZ as its value. Otherwise
// it falls back to the shared empty oper and equal.
WARS("ComboBox", base.maxLength, base.numLength, base.dotLength, base.sel_banki, base.dropDownStyle, base.maskEdit, "id_sl_bank", "", "", base.widocznosc,  "Rachunek bankowy",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.IsSelect ? "=" : base.oper, base.IsSelect ? (object) base.BZ[(0)] : base.equal, base.lessThen, base.greaterThen);
#line 337 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
base.SqlSetCommand("select kods||' '||opis as k from sl_bank where id_ks_waluta is not null order by k limit 1");
#line 338 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
base.SqlOpenQuery(0);
#line 339 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.BW = base.ReadSelect(0);
#line 341 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
if ( base.IsSelect) {
#line 345 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 base.sel_bankiw = "select id as v, kods||' '||opis as k from sl_bank where id_ks_waluta is not null order by k";
#line 346 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
WARS("ComboBox", base.maxLength, base.numLength, base.dotLength, base.sel_bankiw, base.dropDownStyle, base.maskEdit, "id_sl_bankw", "", "", base.widocznosc,  "Rachunek bankowy walutowy",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=", base.BW[(0)], base.lessThen, base.greaterThen);
#line 347 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
}
#line 348 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// Each of these four column checkboxes passes an empty operator and "0" as its value.
WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, "", base.dropDownStyle, base.maskEdit, "druk_kwo_zl", "", "", base.widocznosc,  "Drukować kolumny złotowe - salda  ",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "", "0", base.lessThen, base.greaterThen);
#line 349 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, "", base.dropDownStyle, base.maskEdit, "druk_ods_zl", "", "", base.widocznosc,  "Drukować kolumny złotowe - odsetki",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "", "0", base.lessThen, base.greaterThen);
#line 350 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, "", base.dropDownStyle, base.maskEdit, "druk_wal", "", "", base.widocznosc,  "Drukować kolumny walutowe",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "", "0", base.lessThen, base.greaterThen);
#line 351 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, "", base.dropDownStyle, base.maskEdit, "druk_kurs", "", "", base.widocznosc,  "Drukować kurs waluty",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "", "0", base.lessThen, base.greaterThen);
#line 353 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// Copy count is declared as a Currency control, with a literal 1 in the visibility position and 1
// as its value.
WARS("Currency", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "kopia", "", "", 1,  "Ilość kopii",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, 1, base.lessThen, base.greaterThen);
#line 354 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// Lists users whose oddzial passes the where_oddzial SQL check against oddzial(), ordered by
// real_name. Each entry shows the login followed by the name.
WARS("ComboBox", base.maxLength, base.numLength, base.dotLength, "select osoba as v, osoba||' '||real_name as k from iksys.users where  where_oddzial(oddzial::text,oddzial()::text) order by real_name", base.dropDownStyle, null,"osoba_w", "", "", base.widocznosc,  "Osoba wystawiająca ",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
#line 355 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
WARS("TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, null,"wersja", "", "", base.widocznosc,  "Wersja napisów",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
#line 356 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, null,"kop_odc", "", "", base.widocznosc,  "Oryginał/Kopia czy Odcinek A/Odcinek B?",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, "0", base.lessThen, base.greaterThen);
#line 357 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 // Two envelope options are given as text literals cast with ::text. Their codes are DLL and DLP.
 base.sel_koperty = "select 'DLL'::text as v, 'DLL 110 x 220 okienko L 35 x 90'::text as k union select 'DLP'::text as v, 'DLP 110 x 220 okienko P 35 x 90'::text as k";
#line 358 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
WARS("ComboBox", base.maxLength, base.numLength, base.dotLength, base.sel_koperty, base.dropDownStyle, base.maskEdit, "koperty", "", "", base.widocznosc,  "Format koperty z okienkiem",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
#line 360 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "odbiorca", "", "", 1,  "Drukować nazwy odbiorców ?",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "", "0", base.lessThen, base.greaterThen);
#line 361 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
 // Sort options use the text codes '1', '2' and '3', while k holds the labels shown to the user.
 base.sel_sort = "select '1'::text as v, 'nazwa'::text as k union select '2'::text as v, 'nr kontrahenta'::text as k union select '3'::text as v, 'nr noty'::text as k";
#line 362 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
WARS("ComboBox", base.maxLength, base.numLength, base.dotLength, base.sel_sort, base.dropDownStyle, base.maskEdit, "sort_com", "", "", base.widocznosc,  "Sort wydruku",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=",  "nazwa", base.lessThen, base.greaterThen);
#line 363 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
// This checkbox passes "1" as its value, unlike the column checkboxes above, which pass "0".
WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, "", base.dropDownStyle, base.maskEdit, "druk_opis", "", "", base.widocznosc,  "Drukować opis ",  base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "",  "1", base.lessThen, base.greaterThen);


#line 374 "AvP/pm/KLM/FR06_na_podstawie_FR11.pm"
}}}

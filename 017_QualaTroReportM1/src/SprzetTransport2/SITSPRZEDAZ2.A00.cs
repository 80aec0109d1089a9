/*
 * Prepares and prints the report. A00 fills defaults for unset parameters, sets orientation, runs
 * the report algorithm and header, and switches three column groups (hours, fuel, sales) by the
 * godziny, paliwo and sprzed flags. It then zeroes the shared total fields, runs the sorted query
 * over "t", prints two lines of grand totals from the "2" totals, and ends with a legend for the
 * BG and BF error columns.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2 {
public partial class SITSPRZEDAZ2 : ReportBase {
 public void A00() {
  // Unset parameters get defaults so later steps see a value: stawka becomes 0 and sel_order
  // becomes 1, and when sel is empty, order is set to "1".
  if (IsEmpty(stawka)) stawka = 0d;
  if (IsEmpty(sel_order)) sel_order = 1;
  if (IsEmpty(sel)) order = "1";
  // x stays 0 in the default orientation and becomes 30 only when orient is set and Orientacja(1)
  // has been called.
  x = 0;
  if (orient) {
   Orientacja(1);
   x = 30;
  }
  selekcja = true;
  // RunAlgor and Header both take raportShort, with 90 and 91 as their second arguments, and the
  // header comes after the algorithm run.
  RunAlgor(raportShort, 90);
  Header(raportShort, 91);
  // p03 is passed false unconditionally, unlike the flag-driven groups below.
  ColumnHide("p03", "Nr rejestr.", false);
  //GODZINY
  if (!godziny) {
   // Each group passes true to ColumnHide when its flag is set and false when it is clear; the
   // headings for p07 and p21 differ slightly between the two branches.
   ColumnHide("p06", "G. efekt. raport", false);
   ColumnHide("p07", "G. postój płatny raport", false);
   ColumnHide("p08", "G. postój niepłatny raport", false);
   ColumnHide("p09", "G. efekt. faktura", false);
   ColumnHide("p10", "G. postój faktura", false);
   ColumnHide("p11", "G. inne. faktura", false);
   ColumnHide("p12", "Błąd godzin", false);
  }
  else {
   ColumnHide("p06", "G. efekt. raport", true);
   ColumnHide("p07", "G. postój raport", true);
   ColumnHide("p08", "G. postój niepłatny raport", true);
   ColumnHide("p09", "G. efekt. faktura", true);
   ColumnHide("p10", "G. postój faktura", true);
   ColumnHide("p11", "G. inne. faktura", true);
   ColumnHide("p12", "Błąd godzin", true);
  }

  //PALIWO
  if (!paliwo) {
   ColumnHide("p13", "Kilometry raport", false);
   ColumnHide("p14", "Paliwo 1 raport", false);
   ColumnHide("p15", "Paliwo 2 raport", false);
   ColumnHide("p16", "Dodatki raport", false);
   ColumnHide("p17", "Zużycie obliczone", false);
   ColumnHide("p18", "Zużycie norma", false);
  }
  else {
   // Only p13 to p16 follow the paliwo flag; p17 and p18 are passed false in both branches.
   ColumnHide("p13", "Kilometry raport", true);
   ColumnHide("p14", "Paliwo 1 raport", true);
   ColumnHide("p15", "Paliwo 2 raport", true);
   ColumnHide("p16", "Dodatki raport", true);
   ColumnHide("p17", "Zużycie obliczone", false);
   ColumnHide("p18", "Zużycie norma", false);
  }

  //SPRZEDAŻ
  if (!sprzed) {
   ColumnHide("p19", "Wartość paliwa", false);
   ColumnHide("p20", "Godz. pracy operatora", false);
   ColumnHide("p21", "Wynagrodzenie", false);
   ColumnHide("p22", "Sprzedaż obliczona", false);
   ColumnHide("p23", "Sprzedaż zafakturowana", false);
   ColumnHide("p24", "Błąd sprzedaży", false);
  }
  else {
   ColumnHide("p19", "Wartość paliwa", true);
   ColumnHide("p20", "Godz. pracy operatora", true);
   ColumnHide("p21", "Wynagrodzenia", true);
   ColumnHide("p22", "Sprzedaż obliczona", true);
   ColumnHide("p23", "Sprzedaż zafakturowana", true);
   ColumnHide("p24", "Błąd sprzedaży", true);
  }

  //Definicja sum całkowitych
  s_godz1 = 0m;
  // The totals, w, bg and bf are fields that persist between calls, so without this reset a second
  // run would start from the previous run's values; only the fields ending in 2 are printed below.
  s_godz2 = 0m;
  s_godz_pos1 = 0m;
  s_godz_pos2 = 0m;
  s_godzf1 = 0m;
  s_godzf2 = 0m;
  s_godzf_pos1 = 0m;
  s_godzf_pos2 = 0m;
  s_godz_posn1 = 0m;
  s_godz_posn2 = 0m;
  s_godzf_inn1 = 0m;
  s_godzf_inn2 = 0m;
  s_km1 = 0m;
  s_km2 = 0m;
  s_pal1 = 0m;
  s_pal2 = 0m;
  s_pal21 = 0m;
  s_pal22 = 0m;
  s_paldod1 = 0m;
  s_paldod2 = 0m;
  s_pal_war1 = 0m;
  s_pal_war2 = 0m;
  s_godz_wynagr1 = 0m;
  s_godz_wynagr2 = 0m;
  s_wynagr1 = 0m;
  s_wynagr2 = 0m;
  s_sprz_obl1 = 0m;
  s_sprz_obl2 = 0m;
  s_sprz1 = 0m;
  s_sprz2 = 0m;
  w = 0m;
  bg = "";
  bf = "";

  // SqlSorti runs between the reset and the total lines, so the totals printed next reflect
  // whatever it accumulates.
  SqlSorti("t", TOrder, TKumul);
  LineMove(2,  2);
  // Each argument after "p02" fills one cell in order; this first total line holds the effective,
  // invoiced and other invoiced hours, fuel 1, additives, fuel value, pay and invoiced sales.
  DruP("p02",  "", "", "", "", "", "",
   s_godz2,    "", "", s_godzf2,  "", s_godzf_inn2, "", "",
   s_pal2,     "",  s_paldod2,  "", "", s_pal_war2,  "",
   s_wynagr2,  "",  s_sprz2, ""
  );

  // This line has seven leading blanks instead of six, so its values start one cell later than the
  // first line's: standby hours, invoiced standby, km, fuel 2, operator hours and computed sales.
  DruP("p02",  "", "", "", "", "", "", "",
    s_godz_pos2, "", "", s_godzf_pos2, "", "", s_km2,   "",
    s_pal22,     "", "", "", "",
    s_godz_wynagr2,"",  s_sprz_obl2,"",""
  );
  LineMove(2,  2);

//Legenda do wydruku
DruP("p03", "Legenda:", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
DruP("p03", "", "BG - kolumna wskazująca błąd godzin:", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
DruP("p03", "", "ilość godzin efektywnychoraz postoju płatnego karty, niezgodna z godzinami zafakturowanymi", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
// For example, an invoice of 1000 against fuel value plus operator pay of 1250 gives an error of
// 250, which is 25%, so it gets "!!"; a total of 1050 would be 5% and get "!".
DruP("p03", "", "BF - kolumna wskazująca bład sprzedaży:", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
DruP("p03", "", "wartość paliwa + płaca operatora > wartości zafakturowanej", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
DruP("p03", "", "- pojedynczy ! jeśli błąd nie przekracza 10% wartości zafakturowanej", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
DruP("p03", "", "- podwójny !! jeśli błąd jest pomiędzy 10% a 40% wartości zafakturowanej", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
DruP("p03", "", "- potrójny !!! jeśli błąd jest większy niż 40% wartości zafakturowanej", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
 }
}
}

/*
 * Builds a printed dictionary of stock indexes, with one numbered line per record showing its
 * group, index, barcode, unit, name, VAT rate and classification code. A00 sets up the run: it
 * measures a reference width, hides the data columns, runs the query and header steps, and sorts
 * the result set "t". A01 then prints each record as one or two lines, sharing the running number
 * p1 and the width f0 set in A00. A91 prints the two-line column heading and reads the selekcja
 * flag that A00 sets on either side of its calls. Init defines the cell widths, fonts, alignment
 * and borders for every row style used by the other methods.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgButtony
{
  /// <summary>
  /// Report class whose A-numbered methods and Init supply the query, the heading, the per-record
  /// output and the row layouts.
  /// </summary>
  public class MS01DRU01 : ReportBase
 {
// Nr: MS01DRU01
// A90
 public void A90()
 {
 // Selects eight fields from the source named by the token :select, aliased xxx. The left joins
 // keep a record even when it has no matching group, aslin, unit or VAT row; those fields then
 // come back null. The eight fields, in this order, match the eight values A01 reads from t.
 s1=(object)("\r\n"
 +"            \t\tselect\r\n"
 +"            \t\tmag.aslin,\r\n"
 +"            \t\tgru.kods,\r\n"
 +"            \t\txxx.indek,\r\n"
 +"            \t\txxx.kod_kreskowy,\r\n"
 +"            \t\tmiar.jmiar,\r\n"
 +"            \t\txxx.nazwa,\r\n"
 +"            \t\tstaw.st_vat,\r\n"
 +"            \t\txxx.pkwiu\r\n"
 +"            \t\t\tfrom :select\r\n"
 +"            \t\t\tleft join mg_grupy gru on xxx.id_mg_grupy=gru.id\r\n"
 +"            \t\t\tleft join mg_aslin mag on xxx.id_mg_aslin=mag.id\r\n"
 +"            \t\t\tleft join mg_jmiar miar on xxx.id_mg_jmiar=miar.id\r\n"
 +"            \t\t\tleft join sl_vat staw on xxx.id_sl_vat=staw.id\r\n"
 +"            \t");
 // The command must be set before the query is opened, because SqlOpenQuery runs whatever command
 // is current.
 SqlSetCommand(s1);
 SqlOpenQuery();
 }
// A90
// A91
 public void A91()
 {
// Szablon: NAGLOWEK0
// raport_strona = true:  Nazwa kolumn na stronach
// raport_move   = true:  Interlinia zastąpiona skokiem
// Select
 raport_strona=true; 
 raport_move=true; 
 // The title is set before the NAGLOWEK0 call below so that call runs with this title and these
 // flags already in place.
 raport_nazwa="Słownik indeksów"; 
 raport_selekcja=true; 
 raport_nazwa_rm1=""; 
 raport_nazwa_rm2=""; 
// operator/menu
 RunAlgor("NAGLOWEK0");
 // selekcja is true only during the RunAlgor(raport, 91) call in A00 and false during the Header
 // call, so the selection lines come from DruSel only on the first of those passes.
 if(selekcja)
 {
 DruSel();
 }
// Ustawienia interlinii 1 skok wielkości 2
 LineMove(1, 2);
// Περιγράφει τους τίτλους των columns
 DruP(new string[] {
// p21
"p21",
// Lp
"Lp.",
// Wyróż
"Wyróż",
// Grupa
"Grupa",
// Indeks
"Indeks",
// Kod
"Kod",
// Jm
"Jm",
// Nazwa
"Nazwa",
// Stawka
"Stawka",
// PKWiU
"PKWiU"});
 // The second heading row carries the lower half of each split title under the same nine columns.
 // For example, "Wyróż" above "nik " reads as one word, and "Indeks" above "asortymentu" completes
 // that heading, while " " leaves a column's second line empty.
 DruP(new string[] {
// p22
"p22",
// Lp
" ",
// Wyróż
"nik ",
// Grupa
" ",
// Indeks
"asortymentu",
// Kod
"kreskowy",
// Jm
" ",
// Nazwa
"asortymentu",
// Stawka
"VAT",
// PKWiU
" "});
// A91
 }
// A00
 public void A00()
 {
// font kolumn
f0=ToInt(LengthText("5XXXXXXXXXXXXX", "Arial", 8, 0));
// Ukryto kolumny
 ColumnHide("p00", "Lp", true);
 // ColumnHide is called with true for each of the nine data columns p00 to p08, and each call
 // pairs the code with a readable name.
 ColumnHide("p01", "Wyróżnik", true);
 ColumnHide("p02", "Grupa", true);
 ColumnHide("p03", "Indeks asortymentu", true);
 ColumnHide("p04", "Kod kreskowy", true);
 ColumnHide("p05", "Jednostka miary", true);
 ColumnHide("p06", "Nazwa asortymentu", true);
 ColumnHide("p07", "Stawka vat", true);
 ColumnHide("p08", "PKWiU", true);
// p1
// p1
p1=1; 
// Nagłówek strony
raport="MS01DRU01"; 
// Selekcja nagłówek operatora
RunAlgor(raport, 90);
// Operator selekcji 
selekcja=true; 
// A91 tests selekcja, so the flag is set to true just before this call and set back to false
// before Header uses the same step, where DruSel is then skipped.
RunAlgor(raport, 91);
// Operator selekcji nie
selekcja=false; 
Header(raport, 91);
// Both tables come from Tabl(0) and are passed straight to SqlSorti for the result set "t";
// neither is filled first.
TOrder=Tabl(0);
TKumul=Tabl(0);
SqlSorti("t", TOrder, TKumul);
// A00
 }
// A01
 public void A01()
 {
 // The width of the index text t[2] is measured in the same Arial 8 font used for f0. f0 holds the
 // width of a 14-character reference string, so A00 must run before this method.
 f=ToInt(LengthText(t[2], "Arial", 8, 0));
 // Suppose an index is wider than the reference string. Then the first line, p02, shows the
 // number, aslin, group, index, VAT rate and classification code. The second line, p01, puts
 // barcode, unit and name under their own columns, with the other cells blank. A narrower index
 // prints all nine values on one p01 line.
 if(f>f0)
 {
// p02
 DruP("p02", p1, t[0], t[1], t[2], "", "", "", t[6], t[7]);
// p01
 DruP("p01", "", "", "", "", t[3], t[4], t[5], "", "");
 }
 else
 {
// p01
 DruP("p01", p1, t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7]);
 }
 // p1 grows once per record whether it took one line or two, so the continuation line carries no
 // number and the next record gets the next number.
 p1=p1+1;
// A01
 }
// A02
 public void A02()
 {
// Grupa
 p02=1; 
// A02
 }
// A99
 public void A99()
 {
 // Sets x to 1 and does nothing else.
 x=1;
// A99
 }
// Init
 public override void Init()
 {
 // Each x row style gets three cells, 37X, 5X and 43X, in Courier New 10 and dark slate gray; only
 // the alignment and the boolean change between x00 and x04.
 Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Justify, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 // The nine widths for p21, from 5X up to 13X, match the nine titles after the row name in A91's
 // DruP arrays. p22 repeats the same widths so both heading lines stay aligned.
 Rtf("p21", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p21", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p21", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p21", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p21", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p21", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p21", "32X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p21", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p22", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p22", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p22", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p22", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p22", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p22", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p22", "32X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p22", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 // p00 uses the same nine widths as the headings but in red, and its first cell passes false where
 // the rest pass true.
 Rtf("p00", "5X", Fonts.Arial8, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White); 
 Rtf("p00", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White); 
 Rtf("p00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White); 
 Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White); 
 Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White); 
 Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White); 
 Rtf("p00", "32X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White); 
 Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White); 
 Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White); 
 Rtf("p01", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p01", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p01", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p01", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 // p01 and p02 give the name column 31Z where the heading rows use 32X; all other widths match the
 // headings.
 Rtf("p01", "31Z", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p01", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p01", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p02", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p02", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p02", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p02", "13X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p02", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p02", "31Z", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p02", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
 Rtf("p02", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
// SeparatorBeforeFirstColumn opcjonalny kolumna w której odstęp
 SeparatorBeforeFirstColumn("x04", false);
// FormatRow definiuje grupę kolumn formatowanych i rozczłonkowanych
FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
// TopBorder definiuje grupę kolumn z górną linią
TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
// BottomBorder definiuje grupę kolumn z doln linią
BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
// x02 and x03 share one setting; x01 and x04 differ from them only in the first and fifth numbers.
FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
// BottomBorder definiuje grupę kolumn z doln linią
BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
// SeparatorBeforeFirstColumn opcjonalny kolumna w której odstęp
 SeparatorBeforeFirstColumn("p00", false);
// FormatRow definiuje grupę kolumn formatowanych i rozczłonkowanych
FormatRow("p21", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
// TopBorder definiuje grupę kolumn z górną linią
TopBorder("p21", 0, 9, 0, 3, KnownColor.Black);
// BottomBorder definiuje grupę kolumn z doln linią
BottomBorder("p21", 0, 9, 1, 3, 0, KnownColor.Black);
// The second heading row uses 1 as the first argument where p21 uses 2; its fonts, colors and
// borders otherwise match.
FormatRow("p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
// TopBorder definiuje grupę kolumn z górną linią
TopBorder("p22", 0, 9, 0, 3, KnownColor.Black);
// BottomBorder definiuje grupę kolumn z doln linią
BottomBorder("p22", 0, 9, 1, 3, 0, KnownColor.Black);
// The second numbers in the TopBorder and BottomBorder calls are 9 for every p row and 3 for the x
// rows, matching the number of cells each row style has in the Rtf calls above.
FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
// TopBorder definiuje grupę kolumn z górną linią
TopBorder("p01", 0, 9, 0, 3, KnownColor.Black);
// BottomBorder definiuje grupę kolumn z doln linią
BottomBorder("p01", 0, 9, 1, 3, 0, KnownColor.Black);
// p02 is the first line of a two-line record in A01. Its row settings differ from p01 only in the
// first argument, 2 instead of 1, and its borders are the same.
FormatRow("p02", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
// TopBorder definiuje grupę kolumn z górną linią
TopBorder("p02", 0, 9, 0, 3, KnownColor.Black);
// BottomBorder definiuje grupę kolumn z doln linią
BottomBorder("p02", 0, 9, 1, 3, 0, KnownColor.Black);
// Init
 }
 }
}

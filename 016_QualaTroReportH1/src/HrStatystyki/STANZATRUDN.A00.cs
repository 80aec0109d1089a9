/*
 * Prepares the staffing report before its rows are built: it resets counters, sets each column's
 * hide flag and the page orientation from the company id and the summary-only sort mode, defaults
 * the as-of date, then runs algorithm 90, builds header 91, zeroes t2 and t3 and sorts table "t".
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrStatystyki
{
public partial class STANZATRUDN:ReportBase
{

public void A00()
{
lp = 0;
il_o = 0;
il_or = 0;
sel_param = true;
wydz = ""; //object
// Coalescing sort keeps the later "S" and "W" comparisons working when no sort was given.
sort = Coalesce(sort,"");
ColumnHide("p00", "Lp", true);
ColumnHide("p01", "Numer ewidencyjny", true);
ColumnHide("p02", "Nazwisko i imię", true);
ColumnHide("p03", "Stanowisko", true);
ColumnHide("p05", "Kategoria", true);
ColumnHide("p06", "Etat", true);
ColumnHide("p08", "Dział", true);
// ODG and WPK get orientation 1 and flag true for p04, p07, p09 and p10; every other company gets
// false for these four.
if (idfirm == "ODG" || idfirm == "WPK") {
Orientacja(1);
ColumnHide("p04", "Wydział", true);
ColumnHide("p07", "Ilość osób", true);
ColumnHide("p09", "Grupa", true);
ColumnHide("p10", "Zadanie", true);
}
else {
ColumnHide("p04", "Wydział", false);
ColumnHide("p07", "Ilość osób", false);
ColumnHide("p09", "Grupa", false);
ColumnHide("p10", "Zadanie", false);
}
ColumnHide("p11", "Data przyjęcia", true);
	
// Summary-only with sort "S" redefines every column flag and resets orientation to 0, overriding
// the choices above.
if (podsumowanie_only && sort == "S") {
Orientacja(0);
ColumnHide("p00", "Lp", false);
ColumnHide("p01", "Numer ewidencyjny", false);
ColumnHide("p02", "Nazwisko i imię", false);
ColumnHide("p03", "Stanowisko", true);
ColumnHide("p04", "Wydział", false);
ColumnHide("p05", "Kategoria", false);
ColumnHide("p06", "Etat", true);
ColumnHide("p07", "Ilość osób", true);
ColumnHide("p08", "Dział", false);
ColumnHide("p09", "Grupa", false);
ColumnHide("p10", "Zadanie", false);
ColumnHide("p11", "Data przyjęcia", false);
sel_param = true;
}
// Sort "W" differs from "S" only in flags p03 and p04, and in sel_param.
if (podsumowanie_only && sort == "W") {
Orientacja(0);
ColumnHide("p00", "Lp", false);
ColumnHide("p01", "Numer ewidencyjny", false);
ColumnHide("p02", "Nazwisko i imię", false);
ColumnHide("p03", "Stanowisko", false);
ColumnHide("p04", "Wydział", true);
ColumnHide("p05", "Kategoria", false);
ColumnHide("p06", "Etat", true);
ColumnHide("p07", "Ilość osób", true);
ColumnHide("p08", "Dział", false);
ColumnHide("p09", "Grupa", false);
ColumnHide("p10", "Zadanie", false);
ColumnHide("p11", "Data przyjęcia", false);
if (idfirm == "ODG" || idfirm == "WPK") {
sel_param = true;
}
else {
sel_param = false;
}
}
// An empty as-of date falls back to today.
if (IsEmpty(datastan)) {
datastan = DataNowD();
}
selekcja = true;
RunAlgor(raportShort,90);
Header(raportShort,91);
// t2 and t3 are zeroed only after the algorithm and header calls.
t2 = SqlZerujT(t2);
t3 = SqlZerujT(t3);
TOrder = Tabl(13);

SqlSorti("t",TOrder,TKumul);
}}}

/*
 * Builds a disability-history report: A00 declares ten columns, sets defaults for the suspended
 * flag and the as-of date, runs steps 90 and 91 of raportShort in selection mode, then sorts table
 * t using Tabl(0) and Tabl(130); A91 builds the dated title and two header rows.
 */
namespace QualaTro.Report.H1.HrStatystyki
{
public partial class HISNIEPELNO : global::QualaTro.Algor.ReportBase {
public void A91() //Nagłówek raportu zestawienie
{
  raport_strona = true;
  raport_move = true;
  raport_nazwa = "Historia niepełnosprawności";
  raport_selekcja = true;
  raport_nazwa_rm1 = "na dzień: " + Format(datastan, "dd.MM.yyyy") + " r.";
  raport_nazwa_rm2 = "";
  RunAlgor("NAGLOWEK0", 0);
  DruP("p01", "Lp.", "Numer", "Nazwisko i imię pracownika", "Data wpisu", "Gr.", "Data od", "Data do", "Stopień", "Szcz.", "Skr.n.");
  // This second header line matches p01 cell by cell, and the padded blanks keep empty cells
  // aligned under the first line.
  DruP("p02", "   ", "     ", "Rodzaj świadczenia        ", "          ", "inw", "       ", "       ", "niepeł.", "niep.", "cz.pr.");
}
public void A00() //definicja kolumn
{
  ColumnHide("p00", "Lp", true);
  ColumnHide("p01", "Numer", true);
  ColumnHide("p02", "Nazwisko i imię/Rodzaj świadczenia", true);
  ColumnHide("p03", "Data wpisu", true);
  ColumnHide("p04", "Grupa inwalidzka", true);
  ColumnHide("p05", "Data od", true);
  ColumnHide("p06", "Data do", true);
  ColumnHide("p07", "Stopień niepełnosprawności", true);
  ColumnHide("p08", "Szczególna niepełnosprawność", true);
  ColumnHide("p09", "Skrócona norma czasu pracy", true);
  zawieszony = IsEmpty(zawieszony) ? false : zawieszony;
      lp = 0;
      // The date is defaulted before the header steps run because A91 puts it into the report
      // title.
      if (IsEmpty(datastan)) { datastan = DataNowD(); }
      selekcja = true;
      RunAlgor(raportShort, 90);
      Header(raportShort, 91);
      // Selection mode covers only steps 90 and 91, so the sorting that follows runs without it.
      selekcja = false;
      TOrder = Tabl(0);
      TKumul = Tabl(130);
      SqlSorti("t", TOrder, TKumul);
}
}
}

/*
 * Builds the heading of a balance-confirmation listing. A94 sets the report flags and titles, runs
 * NAGLOWEK1 or NAGLOWEK0 depending on druk_ods, and then prints a two-row column heading. A92
 * calls DruP for m01 three times.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSaldaEuro
{
public partial class SALDAPOTWWAL : ReportBase
  {
public void A92()
{
DruP("m01"); DruP("m01", Linia1); DruP("m01", Linia2);
}//A92

public void A94()
{
raport_strona = true;
raport_move = true;
raport_nazwa = "Zestawienie potwierdzeń sald";
raport_selekcja = true;
raport_nazwa_rm2 = "";
if (druk_ods)
{
 // If d_raportu is empty, the interest date in the subtitle falls back to dzien.
 if (!(IsEmpty(d_raportu)))
   raport_nazwa_rm1 = ("odsetki naliczone na dzień " + ToString(Format(d_raportu, "dd.MM.yyyy")) + " r.");
 else
   raport_nazwa_rm1 = ("odsetki naliczone na dzień " + ToString(Format(dzien, "dd.MM.yyyy")) + " r.");
 RunAlgor("NAGLOWEK1", 0);
}
else
{
  raport_nazwa_rm1 = "";
  RunAlgor("NAGLOWEK0", 0);
}

LineMove(1, 5);
// The p21 and p22 rows line up column by column, so "Kwota zł" sits above "należności".
DruP("p21","Lp.","Numer  ","Data   ","Termin   ","Opis","Dni ","Kwota zł  ","Kwota zł  ","Kwota zł","Kwota $   ","Kwota $   ","Kwota $","Sym.","Data ","T","Kurs"); 
DruP("p22","   ","faktury","faktury","płatności","    ","zwł.","należności","zobowiązań","odsetek ","należności","zobowiązań","odsetek","wal.","kursu"," ","wal."); 
}//A94; 

  }
}

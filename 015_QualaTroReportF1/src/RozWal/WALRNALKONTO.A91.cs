/*
 * Sets the report's flags and title with the month and year, runs NAGLOWEK1, draws the selection
 * criteria, prints two column-heading rows and, if needed, a carried-over totals row for the
 * account.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.RozWal {public partial class WALRNALKONTO : ReportBase { public void A91() {
raport_strona = true; raport_move = true;

raport_nazwa = @"Zestawienie transakcji walutowych"; 
raport_nazwa_rm1=MiesiacRok(mcKal,rokKal); raport_nazwa_rm2=@"";
raport_selekcja = true; // jeśli konto - selekcja
RunAlgor("NAGLOWEK1"); 
Draw("STR", Kryteria, "Verdana", 11, 1, 0, 0, 0, 92, 29, 0);
// This row and the next each hold 21 cells that line up by column, so a column added to one must
// also be added to the other.
DruP(@"p21",@"",@"Konto",@"",@"Nazwa",c_za,@"",@"",@"",@"D.faktury",@"Termin",@"Data",@"T",@"Kurs",@"Sym",@"Kwota $",@"Kwota $",@"Kwota zł",@"Kwota zł",@"Dni"," Kwota ");
DruP(@"p22",@"Rok",@"Mc",@"Nr faktury",@"Opis",@"Zd","Zn","Sd","Nd","D.zapłaty","płatności","kursu","","waluty","wal.","faktury","zapłaty","faktury","zapłaty","zwł","odsetek");
// The carried-over row is printed only when at least one of the four amount totals is nonzero.
// ko_o is not part of that check.
if (fl_nag) { b = ko_f_z!=0||ko_z_z!=0||ko_f_w!=0||ko_z_w!=0; if (b) { DruY(@"p03",konto,@"",@"",naz_kon,@"",@"",@"",@"",@"",@"",@"",@"",@"",@"z przen.",ko_f_w,ko_z_w,ko_f_z,ko_z_z,@"",ko_o); }} // przenies na poczatek strony 

} } }

/*
 * Builds a list of workplaces. A00 drives the run: it hides five columns, has A90 query five
 * fields from the :select source sorted by prdz2 and load them under the key "PK", then prints
 * that data with the p01 row format. A91 prepares the page heading and prints the column titles
 * with the p21 format. Init defines the p21, p00 and p01 formats that those calls name, so it must
 * have run before any printing.
 */
using System.Drawing;
using QualaTro;
using QualaTro.Report;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Report.H1.HrSlowniki;
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrSlowniki
{
public class BHS09DRU : ReportBase
{
/// <summary>
/// The query result is stored under "PK", which DTVDru in A00 reads, so A90 must run before that
/// call.
/// </summary>
public void A90()
{ s1 = @" SELECT prdz2,
			   oddzial,
			   punkt,
			   miejsce,
			   status
        FROM :select
        ORDER BY prdz2";
  SqlSetCommand(s1);
  SqlOpenQuery();
  DTVSqlLoad("PK");
}
public void A91()
{// naglowki na poszczegolnych stronach
  raport_strona = true;
  raport_move = true;
  raport_nazwa = "Wykaz miejsc pracy";
  raport_selekcja = true;
  raport_nazwa_rm1 = "";
  raport_nazwa_rm2 = "";
  RunAlgor("NAGLOWEK0");
  // The first element names the p21 format; the five labels that follow fill its five cells in
  // order.
  DruP( new string[]{"p21","Id","Odział","Punkt","Miejsce","Status"});
}
public void A00()
{
ColumnHide("p00", "Identyfikator kadrowy", true);
ColumnHide("p01","Oddział",true);
ColumnHide("p02","Punkt",true);
ColumnHide("p03","Miejsce",true);
ColumnHide("p04","Status",true);

raport = "BHS09DRU";
A90();
Header(raport, 91);

// tp holds five entries, 2 to 6, one for each of the five query columns, and DTVDru receives it by
// the name "tp".
tp = Tabl(new object[] { 2, 3, 4, 5, 6 });

DTVDru("PK","p01","tp");
}
public override void Init()
{
// Each format has five cells, 8, 23, 23, 23 and 7 wide (84 in all), and only the last cell is
// right-aligned; p21 is navy, p00 red and p01 black.
Rtf("p21", "8X", Fonts.CourierNew10, Alignment.MiddleCenter,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
Rtf("p21", "23X", Fonts.CourierNew10, Alignment.MiddleCenter,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
Rtf("p21", "23X", Fonts.CourierNew10, Alignment.MiddleCenter,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
Rtf("p21", "23X", Fonts.CourierNew10, Alignment.MiddleCenter,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
Rtf("p21", "7X", Fonts.CourierNew10, Alignment.MiddleRight,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
Rtf("p00", "8X", Fonts.CourierNew10, Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00", "23X", Fonts.CourierNew10, Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00", "23X", Fonts.CourierNew10, Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00", "23X", Fonts.CourierNew10, Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00", "7X", Fonts.CourierNew10, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p01", "8X", Fonts.CourierNew10, Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01", "23X", Fonts.CourierNew10, Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01", "23X", Fonts.CourierNew10, Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01", "23X", Fonts.CourierNew10, Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01", "7X", Fonts.CourierNew10, Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// p01 and p21 get the same row settings and borders, so header and data rows line up.
FormatRow("p01", 4, 0, 0, 0, 0,Fonts.CourierNew12,KnownColor.Black);
TopBorder("p01",0,5,0,0,KnownColor.Black);BottomBorder("p01",0,5,0,0,0,KnownColor.Black);

FormatRow("p21", 4, 0, 0, 0, 0,Fonts.CourierNew12,KnownColor.Black);
TopBorder("p21",0,5,0,0,KnownColor.Black);BottomBorder("p21",0,5,0,0,0,KnownColor.Black);
}
}
}

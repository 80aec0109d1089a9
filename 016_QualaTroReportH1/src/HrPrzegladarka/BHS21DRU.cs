/*
 * Defines a report, built on ReportBase, that prints twenty personal and employment fields per
 * record after a running row number. A00 runs first in the shown flow: it labels and flags the
 * column keys p00 to p21 and resets lp to 0. It then passes this report's name with 90, 91 and 92
 * to RunAlgor, Header and Footer, and calls SqlSorti on "t" with two tables from Tabl(0). A90 sets
 * and opens the SQL text, A91 sets header options and prints the title row in style p01, and A01
 * prints one data row in style p02. Init registers the style macros for p00, p01 and p02, then
 * sets margins, scale, row formats and borders.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrPrzegladarka
{
	/// <summary>
	/// Overrides only Init; every other member is a public method whose name is A followed by two
	/// digits, and the digit pairs 90, 91 and 92 reappear as the numbers A00 passes along with the
	/// report name.
	/// </summary>
	public class BHS21DRU:ReportBase
	{
		/// <summary>
		/// Builds the report's query text in the inherited field s20, hands it to SqlSetCommand and
		/// then opens it.
		/// </summary>
		public void A90()
		{

			// Selects exactly twenty columns. A01 prints t[0] to t[19], the same count, so adding
			// or removing a column here means changing A01, the title row in A91 and the
			// ColumnHide list in A00 together. The FROM clause names the token :select rather than
			// a table, so this string does not fix which rows are read.
			s20 = @"
              select
            	nr_prac,
            	nazwisko,
            	imie,
            	pesel,
            	nip,
            	nr_akt,
            	d_start,
            	d_end_umowy,
            	d_urodzenia,
            	imiem,
            	imieo,
            	miejur,
            	plec,
            	etatc,
            	kategoria,
            	dzial,
            	formz,
            	st_nazwa,
            	wynmc,
            	stawg
             from :select
            ";SqlSetCommand(s20);
			#region End
			// SqlOpenQuery receives no SQL text of its own, so it comes after SqlSetCommand has
			// been given s20.
			SqlOpenQuery(0);
			#endregion
		}

		/// <summary>
		/// Prepares the page header: it sets the inherited raport_ flags and titles, runs the
		/// NAGLOWEK1 algorithm, and prints the column titles as one p01 row.
		/// </summary>
		public void A91()
		{raport_strona = true;
			// raport_strona, raport_move and raport_selekcja are set to true here, and the two
			// raport_nazwa_rm fields are cleared. They are inherited fields and are read only
			// outside this class.
			raport_move = true;
			// The report title shown to the user is fixed here, independently of the class name
			// stored in raport in A00.
			raport_nazwa = "Przeglądarka";
raport_selekcja = true;

raport_nazwa_rm1 = "";
raport_nazwa_rm2 = "";

// RunAlgor receives a name and 0 here, while A00 passes this report's own name with 90. The
// following DruP call prints 21 titles for style p01: "Lp" for the counter, then one title for
// each of the twenty selected columns, in the order A01 prints them.
RunAlgor("NAGLOWEK1",0);
			// wiersz ud.
DruP("p01","Lp","Numer","Nazwisko","Imię","Pesel","NIP","Nr akt","Zatrudnienie","Zwolnienie","Data urodzenia","Imie matki","Imie ojca","Miejsce urodz.","Płeć","Etat","Kat.","Dział","Forma zatrud.","Stanowisko","Wynagr.","Stawka godz.");
		}

		/// <summary>
		/// Sets p to 1 and does nothing else. Its number, 92, is the one A00 passes to Footer.
		/// </summary>
		public void A92()
		{p=1;
		}

		/// <summary>
		/// Sets up the run. It labels the columns, resets the counter, passes the report name on
		/// with 90, 91 and 92, and finally calls SqlSorti. The counter reset comes before SqlSorti,
		/// so numbering starts fresh on each call of A00.
		/// </summary>
		public void A00()
		{
			#region Nazwa kolumn
			// Registers twenty-two column keys, p00 to p21, each with a label and a flag. The flag
			// is true for p00, p02, p03, p04, p07, p08, p14 and p15 and false for the rest.
			// Several labels here are longer than the matching titles printed in A91, for example
			// "Data zatrudnienia" against "Zatrudnienie".
			ColumnHide("p00","Lp",true);
ColumnHide("p01","Numer",false);
ColumnHide("p02","Nazwisko",true);
ColumnHide("p03","Imię",true);
ColumnHide("p04","Pesel",true);
ColumnHide("p05","NIP",false);
ColumnHide("p06","Nr akt.",false);
ColumnHide("p07","Data zatrudnienia",true);
ColumnHide("p08","Data zwolnienia",true);
ColumnHide("p09","Data urodzenia",false);
ColumnHide("p10","Imie matki",false);
ColumnHide("p11","Imię ojca",false);
ColumnHide("p12","Miejsce urodz.",false);
ColumnHide("p13","Płeć",false);
ColumnHide("p14","Etat",true);
ColumnHide("p15","Kategoria",true);
ColumnHide("p16","Dział",false);
ColumnHide("p17","Forma zatrudnienia",false);
ColumnHide("p18","Stanowisko",false);
ColumnHide("p19","Wynagrodzenie",false);
ColumnHide("p20","Stawka godz.",false);
// p21 has an empty label and a false flag. It is the twenty-second key, one more than the 21
// values each printed row holds, and the borders in Init also run from 0 to 21.
ColumnHide("p21","",false);
			#endregion

			// lp is reset to 0 here and incremented before each print in A01, so the first data
			// row shows 1.
			lp = 0;
			// raport holds the class name as a string and is reused as the first argument of the
			// next three calls.
			raport = "BHS21DRU";

			// RunAlgor gets 90, Header gets 91 and Footer gets 92. These match the name endings of
			// A90, A91 and A92 in this class. Keep each number and its method name in step if
			// either is renamed.
			RunAlgor(raport,90);
			Header(raport,91);
			Footer(raport,92);

			// TOrder and TKumul come from two separate Tabl(0) calls, so they are two separate
			// results rather than one value stored twice.
			TOrder = Tabl(0);
			TKumul = Tabl(0);

			// Called last in A00, after the counter reset and the three name-and-number calls,
			// with "t" as the name and the two tables just built.
			SqlSorti("t",TOrder,TKumul);
		}

		/// <summary>
		/// Prints one data row. It increments lp first, then passes lp and t[0] to t[19] to DruP
		/// under style p02, 21 values in all. That matches the 21 titles printed by A91. Example:
		/// the third time this runs after A00, the row starts with 3.
		/// </summary>
		public void A01()
		{lp = lp + 1;
			// The position of each argument must match its title in A91's p01 row. t[0] sits under
			// "Numer" and t[19] under "Stawka godz.", so reordering the SELECT columns in A90
			// needs this list and those titles reordered too.
			DruP("p02",lp,
t[0],
t[1],
t[2],
t[3],
t[4],
t[5],
t[6],
t[7],
t[8],
t[9],
t[10],
t[11],
t[12],
t[13],
t[14],
t[15],
t[16],
t[17],
t[18],
t[19]);
		}

		/// <summary>
		/// Registers Rtf style macros for the three row keys used by DruP and ColumnHide's first
		/// columns, p00, p01 and p02. It then sets the margins, the scale, and the row format and
		/// borders for p01 and p02. Each Rtf call adds one entry, so the order of the calls within
		/// a key gives each entry its position.
		/// </summary>
		public override void Init()
		{
			#region Makra RTF
			// p00 gets 51 entries, all right-aligned Arial8 in red, red and white. Its first 21
			// strings are the same as p01's, in the same order. No DruP call in this class uses
			// p00, but ColumnHide in A00 does use p00 as a column key.
			Rtf("p00","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","7X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","17X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","21X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","6X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","8X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","5X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","16X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","32X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","8X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","8X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
// p01 is the title row printed in A91. It gets 54 entries, all right-aligned Arial8 in dark blue,
// dark blue and white, and its first 21 strings repeat the sequence used for p00.
Rtf("p01","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","7X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","17X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","21X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
// p02 is the data row printed in A01. It gets 55 entries, in black, black and white. From the
// fourteenth entry on, every string is "11X", whereas p00 and p01 use "6X", "8X", "5X", "16X" and
// "32X" at those positions.
Rtf("p02","2X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","17X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","21X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","9X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// This entry and the next are the only right-aligned ones for p02; all its other entries are
// left-aligned. By position they are the eighth and ninth, the places that hold the "Zatrudnienie"
// and "Zwolnienie" titles in A91.
Rtf("p02","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			#endregion

			// Page margins and scale are set once, after all the Rtf macros are registered and
			// before any row format.
			MarginesInit(1,5,5,2);
			Skala(1,100);

			// The title row p01 is formatted in CourierNew12 black. Its FormatRow call differs
			// from p02's only in the fourth and fifth numbers, 4 and 4 here against 2 and 2 for
			// p02.
			FormatRow("p01",4,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			// The borders for p01 cover the range 0 to 21, the same span as the column keys p00 to
			// p21 in A00. The top and bottom border calls here pass 1 and 4, where the p02 calls
			// pass 0 and 2.
			TopBorder("p01",0,21,1,4,KnownColor.Black);
			BottomBorder("p01",0,21,1,4,0,KnownColor.Black);

			// The data row p02 uses the same font and color as the title row. Only the row format
			// numbers and the border arguments set it apart visually from p01.
			FormatRow("p02",4,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p02",0,21,0,2,KnownColor.Black);
			BottomBorder("p02",0,21,0,2,0,KnownColor.Black);

		}

	}
}

/*
 * Builds a numbered list report: A00 lists the columns and sets the report name, then has A90 open
 * the SQL query held in s1, names 91 in its Header call, and passes the prefix "t" to SqlSorti.
 * A01 prints one body row from t and numbers it through lp, a counter that A00 resets. Init is
 * separate from that path and sets the look of each row code used here, with one Rtf call per
 * column from left to right.
 */
using QualaTro.Algor;
using System.Drawing;
namespace QualaTro.Report.H1.HrSlowniki {
public class BHS33DRU: ReportBase {
	///<summary>
	///Otwarcie kwerendy SQL 
	///Output: s1
	///</summary>
	///<calledfrom>
	///* A00
	///</calledfrom>
	public void A90() {
		// The CASE expressions turn two boolean columns into text. True gives 'Tak', and false or
		// NULL falls to ELSE and gives an empty string, so a row with only okres_zima set prints
		// blank, then 'Tak'. The FROM clause holds the :select token, not a table name. The column
		// order here fixes the meaning of t[0] to t[5] in A01.
		s1 = "SELECT indek,\r\n            \t\t\t  rodzaj,\r\n            \t\t\t  dni_waznosci,\r\n            \t\t\t  cena,\r\n            \t\t\t  case when wszystkie_stanowiska then 'Tak' else '' end,\r\n            \t\t\t  case when okres_zima then 'Tak' else '' end\r\n                   FROM :select\r\n                   ORDER BY indek";
		// The command text is set before SqlOpenQuery, which takes no text of its own.
		SqlSetCommand(s1);
		SqlOpenQuery();
	}
	///<summary>
	///Naglowek
	///</summary>
	///<calledfrom>
	///* A00
	///</calledfrom>
	public void A91() {
		// These settings are assigned before RunAlgor("NAGLOWEK0") runs, and both subtitle fields
		// are cleared each time the heading is built.
		raport_strona = true;
		raport_move = true;
		raport_nazwa = "Odzież robocza";
		raport_selekcja = true;
		raport_nazwa_rm1 = "";
		raport_nazwa_rm2 = "";
		RunAlgor("NAGLOWEK0");
		// The heading spans two lines, and each p22 label continues the p21 label at the same
		// position. Each array starts with its row code and then holds seven labels, one for each
		// column entry Init sets for that row.
		DruP(new string[] {"p21","Lp.","Indek","Nazwa","Dni     ","Cena","Wszystkie ","Okres"});
		DruP(new string[] {"p22","   ","     ","     ","ważnośći","    ","stanowiska","zimowy"});
	}
	///<summary>
	///Main
	///</summary>
	///<calls>
	///* A91: Header()
	///</calls>
	public void A00() {
		// The seven codes p00 to p06 follow the printed column order, starting with the row
		// number.
		ColumnHide("p00","Lp.",true);
		ColumnHide("p01","Indek",true);
		ColumnHide("p02","Nazwa",true);
		ColumnHide("p03","Dni ważności",true);
		ColumnHide("p04","Cena",true);
		ColumnHide("p05","Wszystkie stanowiska",true);
		ColumnHide("p06","Okres zimowy",true);
		raport = "BHS33DRU";
		// A90 runs first, so the query is open before the heading is set up and before SqlSorti
		// reads rows.
		A90();
		Header(raport,91);
		// lp is zeroed before any row is read, so A01 numbers the first row 1, the second 2, and
		// so on.
		lp = 0;
		TOrder = Tabl(0);
		TKumul = Tabl(0);
		SqlSorti("t",TOrder,TKumul);
	}
	///<summary>
	///Tresc
	///</summary>
	public void A01() {
		// lp is incremented before printing, so it always equals the number of rows printed, this
		// one included.
		lp += 1;
		// The seven values match the seven p01 entries in Init: lp, indek, rodzaj, dni_waznosci,
		// cena, then the two flag texts.
		DruY("p01",lp,t[0],t[1],t[2],t[3],t[4],t[5]);
	}
	public override void Init() {
		// The seven p21 entries pair with the seven labels DruP prints on p21. p22 repeats the
		// same entries.
		Rtf("p21","3X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
		Rtf("p21","11X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
		Rtf("p21","43X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
		Rtf("p21","6X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
		Rtf("p21","7X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
		Rtf("p21","8X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
		Rtf("p21","8X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
		Rtf("p22","3X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
		Rtf("p22","11X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
		Rtf("p22","43X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
		Rtf("p22","6X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
		Rtf("p22","7X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
		Rtf("p22","8X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
		Rtf("p22","8X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
		// p00 and P00 use the heading's seven entries, right aligned and in red.
		Rtf("p00","3X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
		Rtf("p00","11X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
		Rtf("p00","43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
		Rtf("p00","6X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
		Rtf("p00","7X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
		Rtf("p00","8X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
		Rtf("p00","8X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
		Rtf("P00","3X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
		Rtf("P00","11X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
		Rtf("P00","43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
		Rtf("P00","6X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
		Rtf("P00","7X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
		Rtf("P00","8X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
		Rtf("P00","8X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
		// The fifth p01 entry is the pattern ### ##0.00 rather than a size entry, and it formats
		// cena, which is t[3]. P01 repeats the set under the upper case code.
		Rtf("p01","3X",Fonts.CourierNew10,Alignment.Vcenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p01","11X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p01","43Y",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p01","6X",Fonts.CourierNew10,Alignment.Vcenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p01","### ##0.00",Fonts.CourierNew10,Alignment.Vcenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p01","7X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("p01","7X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("P01","3X",Fonts.CourierNew10,Alignment.Vcenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("P01","11X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("P01","43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("P01","6X",Fonts.CourierNew10,Alignment.Vcenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("P01","### ##0.00",Fonts.CourierNew10,Alignment.Vcenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("P01","7X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		Rtf("P01","7X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		// After the column entries, each row code gets its row settings and a top and bottom
		// border. The second FormatRow argument is 2 for p21, 1 for p22 and p01, and 0 for P01.
		FormatRow("p01",1,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
		TopBorder("p01",0,7,0,0,KnownColor.Black);
		BottomBorder("p01",0,7,0,0,0,KnownColor.Black);
		FormatRow("P01",0,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
		TopBorder("P01",0,7,0,0,KnownColor.Black);
		BottomBorder("P01",0,7,0,0,0,KnownColor.Black);
		FormatRow("p21",2,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
		TopBorder("p21",0,7,0,0,KnownColor.Black);
		BottomBorder("p21",0,7,0,0,0,KnownColor.Black);
		FormatRow("p22",1,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
		TopBorder("p22",0,7,0,0,KnownColor.Black);
		BottomBorder("p22",0,7,0,0,0,KnownColor.Black);
	}
}
}

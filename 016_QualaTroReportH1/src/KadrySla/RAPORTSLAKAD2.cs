using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.KadrySla {
public class RAPORTSLAKAD2: ReportBase {

/// <summary>
/// Declares the report's selection fields. The shared properties are set first because each WARS
/// call reads them. The checkbox passes the literal 1 in place of dropDownStyle.
/// </summary>
public void A99 () {
choiceList=
    "";
dropDownStyle=
    0;
maskEdit=
    "";
widocznosc=
    1;
varName=
    "kon";
fieldName=
    "kontr.nip";
parName=
    "nip";
maxLength=
    100;
numLength=
    10;
dotLength=
    0;
foreColor=
    "0;0;0";
backColor1=
    "230;232;222";
backColor2=
    "237;235;224";
gradientStyle=
    0;
oper=
    "";
equal=
    "";
lessThen=
    "";
greaterThen=
    "";
// The checkbox fills nazwa_excel and starts with the condition "=" "0". Its value decides between
// printing and spreadsheet output in A90 and A01.
WARS("CheckBox", maxLength, numLength, dotLength, choiceList,1,maskEdit, "nazwa_excel","","",1,"Utworzyć plik excel?",foreColor,backColor1,backColor2,gradientStyle, "=", "0", lessThen, greaterThen);
// The status list offers only the codes 'P' (Aktywni) and 'A' (Archiwum), built by a UNION of two
// literal rows. The chosen value is bound under the name "prac".
WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o",dropDownStyle,maskEdit, "prac","prac","prac",1,"Status pracownika P Aktywni/A Archiwum",foreColor,backColor1,backColor2,gradientStyle, oper, equal, lessThen, greaterThen);
}

/// <summary>
/// Builds the assignment query over ka_angaze with its contract, person and position. It then opens
/// the query and, when requested, the "kadry2.xls" spreadsheet.
/// </summary>
public void A90 () { // RAPORTSLAKAD2 
    // The nine selected columns are read back by position as t[0]..t[8] in A01. Their order must
    // match the header rows in A91 and the per-column formats of "p01"/"P01" in Init, where the
    // fourth and fifth columns carry the "Ayyyy-MM-dd" date format.
    s1 =
        @" SELECT  p.imie as imię,
                           p.nazwisko as nazwisko ,
                           p.nr_prac as numer,
                           a.d_podpis as data_od,
                           a.d_angazu as data_angazu,
                           a.etatc as wymiar_czasu_pracy,
                           a.etatn as etat_przelicznik,
                           a.kategoria as kategoria,
                           s.nazwa as stanowisko
                   FROM ka_angaze a
                   JOIN ka_umowy u ON u.id = a.id_ka_umowy
                   JOIN ka_perso p ON p.id = u.id_ka_perso
                   JOIN ka_stanowiska s ON s.id = a.id_ka_stanowiska
            	  WHERE true
                   ORDER BY p.nr_prac, a.d_podpis
            		";

    // Replace changes every occurrence of "WHERE" in s1, and this query has only one. "WHERE true"
    // lets the selection be spliced in front without checking for an empty clause. For example, a
    // selection "p.x = 1" gives "WHERE p.x = 1 AND  true". Adding another WHERE (a subquery, say)
    // to the query text would also receive the selection.
    if (WarSelekt != "")
        s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");

 // The selection has to be merged into s1 before the command is set, because the text is read at
 // this point.
 SqlSetCommand(s1);
 SqlOpenQuery(0,null);
 // The spreadsheet is opened only after the query, so the rows are already available to it.
 if (nazwa_excel) OpenExcel("kadry2.xls","","");
}

/// <summary>
/// Sets the report flags and title, runs the shared "NAGLOWEK1" header, then prints two header rows
/// of nine captions each.
/// </summary>
public void A91 () { // RAPORTSLAKAD2 

raport_strona=true;
raport_move=true;
raport_nazwa="Angaże zbiorczo dla wszystkich pracowników we wszystkich okresach";

raport_selekcja=true;
raport_nazwa_rm1="";
raport_nazwa_rm2="";
RunAlgor("NAGLOWEK1",0);

// Captions are split across "p22" and "p21", so one column's title spans both rows. Both calls
// must keep exactly nine entries, matching the query columns.
DruP("p22", 
"Imię", 
"Nazwisko", 
"Numer",  
" Data " , 
"Data",
"  Wymiar   ",
"   Etat    ", 
"Kategoria",
"Stanowisko"
);
DruP("p21", 
"    ", 
"        ", 
"     ", 
" od " , 
"angażu", 
"czasu pracy",
"przelicznik",
"         ",
"          "
);
}


/// <summary>
/// Main entry: declares the spreadsheet header rows, runs steps 90 and 91, then feeds the query
/// rows through SqlSorti.
/// </summary>
public void A00 () {
// Registers "p21" and "p22" as the header rows for spreadsheet output.
Draw("EXCEL","p21,p22","");

// A90 and A01 test nazwa_excel as a bool, so an unset checkbox is forced to false here. This has
// to happen before RunAlgor(raport,90) runs.
if (IsEmpty(nazwa_excel)) nazwa_excel = false;

raport = "RAPORTSLAKAD2";

// Step 90 builds and opens the query, and opens the spreadsheet when nazwa_excel is set. Step 91
// then builds the page header.
RunAlgor(raport,90);

// selekcja is true only while step 91 runs and is reset right after, so only the header build sees
// it set.
selekcja = true;
RunAlgor(raport,91);
selekcja = false;

Header(raport,91);


// TOrder and TKumul are both built from Tabl(0) and passed to SqlSorti, which walks the open query
// into t.
TOrder = Tabl(0);
TKumul = Tabl(0);

SqlSorti("t",TOrder,TKumul);

} // A0 ends

/// <summary>
/// Called per row with the current values in t[0]..t[8].
/// </summary>
public void A01 () {

// The same nine values go through DruY when printing and through DruP when a spreadsheet was
// requested. The field order is identical in both branches and must stay so.
if (!nazwa_excel) 
   DruY("p01", 
    t[0],
    t[1],
    t[2],
    t[3],
    t[4],
    t[5],
    t[6],
    t[7],
    t[8]
   );
else
   DruP("p01", 
    t[0],
    t[1],
    t[2],
    t[3],
    t[4],
    t[5],
    t[6],
    t[7],
    t[8]
   );
} // A1

/// <summary>
/// Defines column formats per row style. Each style gets nine entries in query-column order, except
/// the "x00".."x04" styles, which get three.
/// </summary>
public override void Init () {
/// Font "x00" macierz "37X"
Rtf("x00","37X",Fonts.CourierNew10,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "x00" macierz "5X"
Rtf("x00","5X",Fonts.CourierNew10,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "x00" macierz "43X"
Rtf("x00","43X",Fonts.CourierNew10,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "x01" macierz "37X"
Rtf("x01","37X",Fonts.CourierNew10,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "x01" macierz "5X"
Rtf("x01","5X",Fonts.CourierNew10,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "x01" macierz "43X"
Rtf("x01","43X",Fonts.CourierNew10,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "x02" macierz "37X"
Rtf("x02","37X",Fonts.CourierNew10,Alignment.MP,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "x02" macierz "5X"
Rtf("x02","5X",Fonts.CourierNew10,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "x02" macierz "43X"
Rtf("x02","43X",Fonts.CourierNew10,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "x03" macierz "37X"
Rtf("x03","37X",Fonts.CourierNew10,Alignment.MP,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "x03" macierz "5X"
Rtf("x03","5X",Fonts.CourierNew10,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "x03" macierz "43X"
Rtf("x03","43X",Fonts.CourierNew10,Alignment.MP,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "x04" macierz "37X"
Rtf("x04","37X",Fonts.CourierNew10,Alignment.MP,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "x04" macierz "5X"
Rtf("x04","5X",Fonts.CourierNew10,Alignment.MC,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "x04" macierz "43X"
Rtf("x04","43X",Fonts.CourierNew10,Alignment.MC,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p21" macierz "12X"
Rtf("p21","12X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p21" macierz "22X"
Rtf("p21","22X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p21" macierz "6X"
Rtf("p21","6X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p21" macierz "8X"
Rtf("p21","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p21" macierz "8X"
Rtf("p21","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p21" macierz "8X"
Rtf("p21","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p21" macierz "8X"
Rtf("p21","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p21" macierz "11X"
Rtf("p21","11X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p21" macierz "34X"
Rtf("p21","34X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p22" macierz "12X"
Rtf("p22","12X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p22" macierz "22X"
Rtf("p22","22X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p22" macierz "6X"
Rtf("p22","6X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p22" macierz "8X"
Rtf("p22","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p22" macierz "8X"
Rtf("p22","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p22" macierz "8X"
Rtf("p22","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p22" macierz "8X"
Rtf("p22","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p22" macierz "11X"
Rtf("p22","11X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p22" macierz "34X"
Rtf("p22","34X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p00" macierz "12X"
Rtf("p00","12X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p00" macierz "22X"
Rtf("p00","22X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p00" macierz "6X"
Rtf("p00","6X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p00" macierz "8X"
Rtf("p00","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p00" macierz "8X"
Rtf("p00","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p00" macierz "8X"
Rtf("p00","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p00" macierz "8X"
Rtf("p00","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p00" macierz "11X"
Rtf("p00","11X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p00" macierz "34X"
Rtf("p00","34X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P00" macierz "12X"
Rtf("P00","12X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P00" macierz "22X"
Rtf("P00","22X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P00" macierz "6X"
Rtf("P00","6X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P00" macierz "8X"
Rtf("P00","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P00" macierz "8X"
Rtf("P00","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P00" macierz "8X"
Rtf("P00","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P00" macierz "8X"
Rtf("P00","8X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P00" macierz "11X"
Rtf("P00","11X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P00" macierz "34X"
Rtf("P00","34X",Fonts.Arial8,Alignment.MJ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p01" macierz "12X"
Rtf("p01","12X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p01" macierz "22X"
Rtf("p01","22X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p01" macierz "6X"
Rtf("p01","6X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p01" macierz "Ayyyy-MM-dd"
Rtf("p01","Ayyyy-MM-dd",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p01" macierz "Ayyyy-MM-dd"
Rtf("p01","Ayyyy-MM-dd",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p01" macierz "8X"
Rtf("p01","8X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p01" macierz "8X"
Rtf("p01","8X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p01" macierz "11X"
Rtf("p01","11X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "p01" macierz "34X"
Rtf("p01","34X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P01" macierz "12X"
Rtf("P01","12X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P01" macierz "22X"
Rtf("P01","22X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P01" macierz "6X"
Rtf("P01","6X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P01" macierz "Ayyyy-MM-dd"
Rtf("P01","Ayyyy-MM-dd",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P01" macierz "Ayyyy-MM-dd"
Rtf("P01","Ayyyy-MM-dd",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P01" macierz "8X"
Rtf("P01","8X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P01" macierz "8X"
Rtf("P01","8X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P01" macierz "11X"
Rtf("P01","11X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
/// Font "P01" macierz "34X"
Rtf("P01","34X",Fonts.Arial8,Alignment.MC,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Orientacja(true);
Skala( 100, 100);
// The "x" row styles use the three-column layout defined above, unlike the nine-column "p" styles.
SeparatorBeforeFirstColumn("x04", false);
FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew12, KnownColor.Black);
TopBorder ("x01", 0,3, 1, 4, KnownColor.Black);
BottomBorder ("x01", 0,3, 1, 2, 0, KnownColor.Black);
FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew12, KnownColor.Black);
BottomBorder ("x04", 0,3, 1, 2, 0, KnownColor.Black);
FormatRow("p21", 1,0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
// Borders span column indexes 0 to 9 on every nine-column style ("p21", "p22", "p01", "P01").
TopBorder ("p21", 0,9, 2, 2, KnownColor.Black);
BottomBorder ("p21", 0,9, 2, 2, 0, KnownColor.Black);
FormatRow("p22", 2,0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
TopBorder ("p22", 0,9, 2, 2, KnownColor.Black);
BottomBorder ("p22", 0,9, 2, 2, 0, KnownColor.Black);
FormatRow("p01", 1,0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
TopBorder ("p01", 0,9, 1, 2,KnownColor.Black);
BottomBorder ("p01", 0,9, 1, 2, 0, KnownColor.Black);
FormatRow("P01", 0,0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
TopBorder ("P01", 0,9, 1, 2, KnownColor.Black);
BottomBorder ("P01", 0,9, 1, 2, 0, KnownColor.Black);
} // END INIT
}
}

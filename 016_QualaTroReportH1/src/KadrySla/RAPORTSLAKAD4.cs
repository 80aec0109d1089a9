/*
 * Builds a report of employee absence records, either printed or, when the checkbox bound to
 * nazwa_excel is ticked, with rows sent through the P01 format after an Excel workbook is opened.
 * A99 registers the two selection controls. A00 drives the run: it calls RunAlgor with 90 and 91,
 * numbers that match A90 (the query) and A91 (title and column headings), then sorts the result
 * into the table named "t". A01 emits one data row from t with either p01 or P01, and Init defines
 * the cell formats and borders those rows use. The flag nazwa_excel chooses both whether the
 * workbook is opened and which row format is used.
 */
using System.Drawing;
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.KadrySla

{
/// <summary>
/// Each row format here has a fixed cell count: 14 for p21, p22, p00, P00, p01 and P01, and 3 for
/// x00 to x04. The value lists passed to DruP and DruY, the query columns and the border ranges in
/// Init all follow those counts, so they must be kept in step.
/// </summary>
public class RAPORTSLAKAD4 : ReportBase
  {
    /// <summary>
    /// Registers the selection controls. The shared fields are assigned first because the ComboBox
    /// call passes them as arguments, so each must hold its value before WARS runs.
    /// </summary>
    public void A99()
    {
      choiceList    = "";
      dropDownStyle = 0;
      maskEdit      = "";
      widocznosc    = 1;
      varName       = "kon";
      fieldName     = "kontr.nip";
      parName       = "nip";
      maxLength     = 100;
      numLength     = 10;
      dotLength     = 0;
      foreColor     = "0;0;0";
      backColor1    = "230;232;222";
      backColor2    = "237;235;224";
      gradientStyle = 0;
      oper          = "";
      equal         = "";
      lessThen      = "";
      greaterThen   = "";
      // The checkbox is bound to nazwa_excel, which A00, A90 and A01 later test as a boolean.
      // Unlike the ComboBox call, it passes 1 in place of dropDownStyle and "=" and "0" in place
      // of oper and equal.
      WARS("CheckBox",maxLength,numLength,dotLength,choiceList,1,maskEdit,"nazwa_excel","","",1,"Utworzyć plik excel?",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);
      // The options come from a two-row union query, each row giving value, key and label: 'P'
      // labelled Aktywni and 'A' labelled Archiwum. The selection is bound under the name prac.
      WARS("ComboBox",maxLength,numLength,dotLength,"select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o",dropDownStyle,maskEdit,"prac","prac","prac",1,"Status pracownika P Aktywni/A Archiwum",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    }

    /// <summary>
    /// Drives the run, and the order of steps matters. nazwa_excel must be a boolean before the 90
    /// step because A90 opens the workbook on it, and A01 branches on it for every row.
    /// </summary>
    public void A00()
    {
      // Passes the two heading formats p21 and p22 by name together with the EXCEL tag; these are
      // the same two rows that A91 prints.
      Draw("EXCEL","p21,p22","");
      // An unset checkbox leaves nazwa_excel empty; forcing it to false makes the later tests in
      // A90 and A01 take the non-Excel path.
      if(IsEmpty(nazwa_excel)) nazwa_excel = false;
      //
      raport = "RAPORTSLAKAD4";
      // The number 90 matches A90 in this class.
      RunAlgor(raport,90);
      // selekcja is set to true only around the 91 step and reset straight afterwards, so nothing
      // after that step sees it set.
      selekcja = true;
      RunAlgor(raport,91);
      selekcja = false;
      Header(raport,91);
      //
      TOrder = Tabl(0);                        // Kolejność druku
      TKumul = Tabl(0);                        // Warty Suma
      //
      SqlSorti("t",TOrder,TKumul);
    }

    /// <summary>
    /// Emits one data row from t. The indices 0 to 13 match, by position and count, the fourteen
    /// columns selected in A90 and the fourteen cells of p01 and P01. For example, positions 4 and
    /// 5 fall on the two yyyy-MM-dd cells, matching data_od and data_do in the query.
    /// </summary>
    public void A01()
    {
      // Without Excel, the row goes out through DruY with the lowercase p01 format and returns
      // early, so the DruP call below runs only when nazwa_excel is true.
      if(!nazwa_excel){
        DruY("p01",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11],t[12],t[13]);
        return;
      }
      // On the Excel path, the same fourteen values go through DruP with the uppercase P01 format.
      DruP("P01",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11],t[12],t[13]);
    }

    /// <summary>
    /// Defines every cell format and row border before any row is printed. Calls for one row name
    /// are grouped, and their order is the cell order: the nth Rtf for p22 is matched with the nth
    /// caption passed to DruP("p22", ...) in A91.
    /// </summary>
    public override void Init()
    {
      // The x00 to x04 rows each have three cells of widths 37, 5 and 43 and differ only in
      // alignment. The x04 cells are the only ones in this method given false as the fifth
      // argument.
      Rtf("x00",  "37X", Fonts.CourierNew10, Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x00",   "5X", Fonts.CourierNew10, Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x00",  "43X", Fonts.CourierNew10, Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x01",  "37X", Fonts.CourierNew10, Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x01",   "5X", Fonts.CourierNew10, Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x01",  "43X", Fonts.CourierNew10, Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x02",  "37X", Fonts.CourierNew10, Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x02",   "5X", Fonts.CourierNew10, Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x02",  "43X", Fonts.CourierNew10, Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x03",  "37X", Fonts.CourierNew10, Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x03",   "5X", Fonts.CourierNew10, Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x03",  "43X", Fonts.CourierNew10, Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x04",  "37X", Fonts.CourierNew10, Alignment.MiddleRight,      false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x04",   "5X", Fonts.CourierNew10, Alignment.MiddleLeft,       false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("x04",  "43X", Fonts.CourierNew10, Alignment.MiddleLeft,       false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The p21, p22, p00 and P00 rows share the same fourteen widths: 12, 22, 6, 4, 8, 8, 8, 10,
      // 4, 4, 4, 5, 4 and 3, which sum to 102. p21 and p22 hold the two heading lines printed in
      // A91.
      Rtf("p21",  "12X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",  "22X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",   "6X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",   "8X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",   "8X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",   "8X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",  "10X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",   "5X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",   "3X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",  "12X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",  "22X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",   "6X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",   "8X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",   "8X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",   "8X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",  "10X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",   "5X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",   "3X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p00 and P00 differ only in their last two cells, which are centred in p00 and
      // right-aligned in P00.
      Rtf("p00",  "12X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",  "22X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",   "6X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",   "8X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",   "8X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",   "8X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",  "10X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",   "5X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",   "3X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00",  "12X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00",  "22X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00",   "6X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00",   "8X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00",   "8X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00",   "8X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00",  "10X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00",   "4X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00",   "5X", Fonts.Arial8,       Alignment.MiddleCenter,      true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00",   "4X", Fonts.Arial8,       Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00",   "3X", Fonts.Arial8,       Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p01 keeps the heading widths for cells one to four, seven and eight. It uses yyyy-MM-dd
      // patterns in cells five and six and right-aligned # patterns in the last six, the positions
      // of the dates and of the day, hour, minute, ciaglosc, rok and mc columns in the query.
      Rtf("p01",  "12X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",  "22X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",   "6X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",   "4X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",  "Ayyyy-MM-dd",Fonts.Arial8, Alignment.MiddleLeft,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",  "Ayyyy-MM-dd",Fonts.Arial8, Alignment.MiddleLeft,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",   "8X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",  "10X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",  "#####", Fonts.Arial8,     Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",   "####", Fonts.Arial8,     Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",  "#####", Fonts.Arial8,     Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",  "#####", Fonts.Arial8,     Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",  "#####", Fonts.Arial8,     Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",    "###", Fonts.Arial8,     Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // P01 repeats p01 cell for cell; because A01 sends the same fourteen values to either, a
      // change to one should be mirrored in the other.
      Rtf("P01",  "12X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01",  "22X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01",   "6X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01",   "4X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01",  "Ayyyy-MM-dd",Fonts.Arial8, Alignment.MiddleLeft,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01",  "Ayyyy-MM-dd",Fonts.Arial8, Alignment.MiddleLeft,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01",   "8X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01",  "10X", Fonts.Arial8,       Alignment.MiddleLeft,        true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01",  "#####", Fonts.Arial8,     Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01",   "####", Fonts.Arial8,     Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01",  "#####", Fonts.Arial8,     Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01",  "#####", Fonts.Arial8,     Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01",  "#####", Fonts.Arial8,     Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01",    "###", Fonts.Arial8,     Alignment.MiddleRight,       true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      //
      // Atrybuty
      Orientacja(true);                        // Poziomo
      Skala(100,100);                          // 100% skala wydruku
      SeparatorBeforeFirstColumn("x04",false); // Brak rąbka na pocz. pustej kolumny
      // The 3 passed to the x01 borders below equals the three cells defined for the x rows.
      FormatRow("x01",4,0,5,4,2,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("x01",0,3,1,4,KnownColor.Black);
      BottomBorder("x01",0,3,1,2,0,KnownColor.Black);
      FormatRow("x02",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black);
      FormatRow("x03",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black);
      FormatRow("x04",1,0,5,0,2,Fonts.CourierNew12,KnownColor.Black);
      BottomBorder("x04",0,3,1,2,0,KnownColor.Black);
      // For the heading and data rows the border range ends at 14, their cell count. Adding or
      // removing a column means changing it here as well as in the Rtf lists, the query and the
      // DruP and DruY calls.
      FormatRow("p21",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("p21",0,14,2,2,KnownColor.Black);    //Górne ramki bez lewej
      BottomBorder("p21",0,14,2,2,0,KnownColor.Black);
      // p22 differs from p21 only in the second FormatRow argument, 2 instead of 1.
      FormatRow("p22",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("p22",0,14,2,2,KnownColor.Black);    //Górne ramki bez lewej
      BottomBorder("p22",0,14,2,2,0,KnownColor.Black);
      // p01 and P01 share their borders, with 1 as the third border argument where the heading
      // rows use 2. They differ only in the second FormatRow argument, 1 against 0.
      FormatRow("p01",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("p01",0,14,1,2,KnownColor.Black);    //Górne ramki bez lewej
      BottomBorder("p01",0,14,1,2,0,KnownColor.Black);
      FormatRow("P01",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("P01",0,14,1,2,KnownColor.Black);    //Górne ramki bez lewej
      BottomBorder("P01",0,14,1,2,0,KnownColor.Black);
    }
    /// <summary>
    /// Builds the absence query. Each ka_kurch row is joined to its contract in ka_umowy and,
    /// through it, to the person in ka_perso, giving one row per absence ordered by employee number
    /// and then start date. The three count columns use coalesce, so an edited value wins and the
    /// stored working-time value is used only when the edit is null.
    /// </summary>
    public void A90()
    {
      // WHERE true is a placeholder so a selection can be spliced in without touching the rest of
      // the text. The fourteen aliased columns are the ones A01 prints by position.
      s1 =@" SELECT  p.imie as imię,
                			p.nazwisko as nazwisko,
                			p.nr_prac as numer,
                			k.kuide as kod_nieobecnosci,
                			k.d_od as data_od,
                			k.d_do as data_do,
                			k.rodzaj_nieob as rodzaj_nieobecnosci,
                			k.nr_zwol as numer_zwolnienia,
                			coalesce(dni_edit,il_dni_rob) as ilosc_dni,
                			coalesce(godz_edit,il_godz_rob) as ilosc_godzin,
                			coalesce(min_edit,il_min_rob) as ilosc_minut,
                			k.ciaglosc as ciaglosc,
                			k.rok as rok,
                			k.mc as mc
            	FROM ka_kurch k
            	JOIN ka_umowy u ON u.id = k.id_ka_umowy
            	JOIN ka_perso p ON p.id = u.id_ka_perso
            	WHERE true
            	ORDER BY p.nr_prac, k.d_od
            		";

      // With WarSelekt set to p.nr_prac = 5, the clause becomes WHERE p.nr_prac = 5 AND true,
      // which filters the same as the condition alone. An empty WarSelekt leaves WHERE true and
      // returns every absence. The text holds a single uppercase WHERE, so only that clause is
      // rewritten.
      if(WarSelekt != "") s1 = Replace(s1,"WHERE","WHERE " + WarSelekt + " AND ");
      SqlSetCommand(s1);
      SqlOpenQuery(0,null);                    // Wykonaj zapytanie
      // The workbook is opened only under the same condition on which A01 switches to DruP with
      // P01.
      if(nazwa_excel){
        OpenExcel("kadry4.xls","","");
      }
    }
    /// <summary>
    /// Sets the title and page options, calls NAGLOWEK1, then prints the two heading lines, p22
    /// first and p21 under it. Each column then reads as a two-part caption, such as Data over od
    /// or Kod over nieobecności.
    /// </summary>
    public void A91()
    {
      //Wydruk
      raport_strona        = true;            // Numerowanie stron
      raport_move          = true;            // Kopiuje nagłówek na nową stronę
      raport_nazwa         = "Nieobecności zbiorczo dla wszystkich pracowników we wszystkich okresach";
      raport_selekcja      = true;            // Linie selektów na wydruku
      raport_nazwa_rm1     = "";              // Dodatkowa linia zest. pod nazwą
      raport_nazwa_rm2     = "";              // Dodatkowa linia zest. pod nazwą
      RunAlgor("NAGLOWEK1",0);
      // Fourteen captions for the fourteen p22 cells. The padding spaces are part of the text, so
      // changing them changes what is printed in each cell.
      DruP("p22"           ,"Imię"
                             ,"Nazwisko","Numer"
                             ,"    Kod     ","Data" ,"Data"
                             ,"   Rodzaj   ","  Numer   "
                             ,"Ilość"," Ilość","Ilość"
                             ,"Ciągłość","Rok","M-c");
      // The second heading line, again with fourteen values, uses blank strings under columns
      // whose caption fits on the first line.
      DruP("p21"           ,"    ","        ","     ","nieobecności"," od ", " do ","nieobecności","zwolnienie"," dni ","godzin", "minut","        ","   ","   ");
    }
  }
}

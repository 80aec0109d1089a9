/*
 * Sets up part of the MGSTREFAKP report. Init declares column formats and row layout for the row
 * keys x00 to x04 and p00, p01, p02, p21 and p22. A99 fills the shared option fields and registers
 * a checkbox through WARS, followed by two ComboRokMc calls. A02 prints a single row under key
 * "p02" labelled "OGÓŁEM". The row key is what links A02's DruP call to the five "p02" column
 * formats that Init declares.
 */
namespace QualaTro.Report.M1.MgStrefa
{
   using QualaTro.Algor;
   using System.Drawing;
   using System.Linq.Expressions;
   using System.Runtime.CompilerServices;
   public partial class MGSTREFAKP : ReportBase
   {public void A02()
{if (typ == "A") 
{ 
{
 	// Only typ "A" prints anything; any other value leaves A02 with no output. t2 must hold at
 	// least nine elements, because index 8 is read and index 6 is skipped. Read in order against
 	// Init's "p02" formats, "OGÓŁEM" fills the 25X text column and t2[5] the integer mask "#####
 	// ##0.". The empty string takes the third, two-decimal column, and t2[7] and t2[8] take the
 	// last two.
 	DruP("p02", "OGÓŁEM",t2[5],"",t2[7], t2[8]);
	}}}

/// <summary>
/// WARS receives this as well as explicit arguments, so varName, fieldName, parName and widocznosc
/// reach it only through the instance. They are assigned before the call, so WARS sees these values
/// rather than earlier ones if it reads them.
/// </summary>
public void A99()
{
choiceList= "";
dropDownStyle= 0;
maskEdit= "";
widocznosc= 3;
varName= "sli";
fieldName= "indek";
parName= "kkk";
maxLength= 14;
numLength= 10;
dotLength= 0;
foreColor= "0;0;0";
backColor1= "230;232;222";
backColor2= "237;235;224"; 
gradientStyle= 0;
// oper is reset here but is not among the WARS arguments. equal, lessThen and greaterThen are
// passed as the last three, all empty.
oper=""; equal=""; lessThen=""; greaterThen="";
// Registers a "CheckBox" control under "wart2hide" with the caption "Kolumna wartości z rabatem".
// It uses the lengths, colours and gradient assigned just above.
WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList,
     dropDownStyle,maskEdit, "wart2hide", "", "",  1, "Kolumna wartości z rabatem",
     foreColor, backColor1, backColor2, gradientStyle, "",
     equal, lessThen, greaterThen
);
    // Both combo helpers get true, and they run after WARS.
    ComboRokMc(true);
    ComboRokMc2(true);
    
}
/// <summary>
/// Each Rtf call pairs a row key with one column's format, font, alignment, a flag and three
/// colours, and calls for one key are grouped in column order. The later calls then give some of
/// those keys row formatting and borders.
/// </summary>
public override void Init()
{
   
	 // Each x row has three columns of widths 37, 5 and 43, which add to 85. The rows differ only
	 // in alignment and, for x04, the flag.
	 Rtf("x00", "37X", Fonts.Tahoma10, Alignment.CenterLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 Rtf("x00", "5X", Fonts.Tahoma10, Alignment.CenterLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 Rtf("x00", "43X", Fonts.Tahoma10, Alignment.CenterLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 Rtf("x01", "37X", Fonts.Tahoma10, Alignment.CenterAcross, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 Rtf("x01", "5X", Fonts.Tahoma10, Alignment.CenterAcross, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 Rtf("x01", "43X", Fonts.Tahoma10, Alignment.CenterAcross, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 Rtf("x02", "37X", Fonts.Tahoma10, Alignment.CenterRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 Rtf("x02", "5X", Fonts.Tahoma10, Alignment.CenterAcross, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 Rtf("x02", "43X", Fonts.Tahoma10, Alignment.CenterLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 Rtf("x03", "37X", Fonts.Tahoma10, Alignment.CenterRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 Rtf("x03", "5X", Fonts.Tahoma10, Alignment.CenterAcross, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 Rtf("x03", "43X", Fonts.Tahoma10, Alignment.CenterRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 // x04 is the only key whose Rtf calls pass false for the flag; every other key passes true.
	 Rtf("x04", "37X", Fonts.Tahoma10, Alignment.CenterRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 Rtf("x04", "5X", Fonts.Tahoma10, Alignment.CenterLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 Rtf("x04", "43X", Fonts.Tahoma10, Alignment.CenterLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	 // p21 and p22 get identical five-column sets of widths 25, 11, 16, 16 and 15, which add to
	 // 83. All of them are centered across in Arial11.
	 Rtf("p21", "25X", Fonts.Arial11, Alignment.CenterAcross, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p21", "11X", Fonts.Arial11, Alignment.CenterAcross, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p21", "16X", Fonts.Arial11, Alignment.CenterAcross, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p21", "16X", Fonts.Arial11, Alignment.CenterAcross, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p21", "15X", Fonts.Arial11, Alignment.CenterAcross, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p22", "25X", Fonts.Arial11, Alignment.CenterAcross, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p22", "11X", Fonts.Arial11, Alignment.CenterAcross, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p22", "16X", Fonts.Arial11, Alignment.CenterAcross, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p22", "16X", Fonts.Arial11, Alignment.CenterAcross, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p22", "15X", Fonts.Arial11, Alignment.CenterAcross, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 // p00, p01 and p02 share one column pattern: a 25X text column, an integer mask, then three
	 // two-decimal masks with space grouping. p00 differs only in using red where p01 and p02 use
	 // black.
	 Rtf("p00", "25X", Fonts.CourierNew11, Alignment.CenterLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	 Rtf("p00", "##### ##0.", Fonts.CourierNew11, Alignment.CenterRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	 Rtf("p00", "###### ### ##0.00", Fonts.CourierNew11, Alignment.CenterRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	 Rtf("p00", "###### ### ##0.00", Fonts.CourierNew11, Alignment.CenterRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	 Rtf("p00", "###### ### ##0.00", Fonts.CourierNew11, Alignment.CenterRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	 Rtf("p01", "25X", Fonts.CourierNew11, Alignment.CenterLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p01", "##### ##0.", Fonts.CourierNew11, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p01", "###### ### ##0.00", Fonts.CourierNew11, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p01", "###### ### ##0.00", Fonts.CourierNew11, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p01", "###### ### ##0.00", Fonts.CourierNew11, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p02", "25X", Fonts.CourierNew11, Alignment.CenterLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p02", "##### ##0.", Fonts.CourierNew11, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p02", "###### ### ##0.00", Fonts.CourierNew11, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p02", "###### ### ##0.00", Fonts.CourierNew11, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	 Rtf("p02", "###### ### ##0.00", Fonts.CourierNew11, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

  // x00 and p00 get column formats above, but no FormatRow or border call follows for either of
  // them.
  Rozmiar(0,0);
  Skala(1,93);
  SeparatorBeforeFirstColumn("x04", false);
      // x01 and x04 receive both FormatRow and BottomBorder, and x01 also gets a TopBorder. x02
      // and x03 receive only FormatRow, with zeros in their second, fifth and sixth arguments.
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      // p21 and p22 get identical top and bottom borders. p01 and p02 use different border
      // arguments from each other.
      TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
      BottomBorder("p01", 0, 5, 1, 2, 0, KnownColor.Black);
      TopBorder("p02", 0, 5, 1, 4, KnownColor.Black);
      BottomBorder("p02", 0, 5, 2, 4, 0, KnownColor.Black);
      TopBorder("p21", 0, 5, 2, 2, KnownColor.Black);
      BottomBorder("p21", 0, 5, 2, 2, 0, KnownColor.Black);
      TopBorder("p22", 0, 5, 2, 2, KnownColor.Black);
      BottomBorder("p22", 0, 5, 2, 2, 0, KnownColor.Black);
  }
}}

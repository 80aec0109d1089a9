/*
 * Declares the input controls and the row layout for one part of the BUDZETOBIEKT9 report. A99
 * fills a set of instance fields and passes them to WARS twice: first for a version text box, then
 * for a combo box whose choices come from an SQL query filtered by :rok. It finishes with
 * ComboRokMc(true). Init registers cell definitions through Rtf for the x-rows and p-rows, then
 * makes report-wide calls and formats and borders those rows by name. Rows are referred to only by
 * the names given to Rtf, so renaming a row means changing every call that uses that name.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt4
{
    public partial class BUDZETOBIEKT9 : ReportBase
	{
	   /// <summary>
	   /// The values set here stay in fields, so the second WARS call reuses every one of them
	   /// (lengths, style, mask and colours). The only difference is the choice slot, which gets
	   /// sel_o instead of the empty choiceList.
	   /// </summary>
	   public void A99(){
	
					choiceList  = "";
					dropDownStyle = 0;
					maskEdit = "";
					// widocznosc reaches only the combo box call; the text box passes the literal
					// 1 in that position.
					widocznosc = 3;
					varName = "sli";
					fieldName = "indek";
					parName = "kkk";
					// maxLength 14, numLength 10 and dotLength 0 are passed unchanged to both the
					// text box and the combo box.
					maxLength = 14;
					numLength = 10;
					dotLength = 0;
					// Colours are semicolon-separated strings, and both controls get the same
					// foreground and two background values with gradientStyle 0.
					foreColor = "0;0;0";
					backColor1 = "230;232;222";
					backColor2 = "237;235;224";
					gradientStyle = 0;
					// oper, equal, lessThen and greaterThen are all empty. The text box passes
					// equal, lessThen and greaterThen but an empty literal in place of oper, so
					// both calls currently receive the same values.
					oper = "";
					equal = "";
					lessThen = "";
					greaterThen = "";
					// The text box passes wersja as its first name argument and empty strings for
					// the next two. Its label text ends with a space.
					WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"wersja","","",1,"Wersja budżetu ",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);

					// This is a PostgreSQL query where v is sl_obiekt.id and k is a label built
					// from pozycja, 'Wer.' plus wersja, and nazwa. For pozycja 7, wersja 2 and a
					// null nazwa, coalesce yields '' and k is '7 Wer.2 ' with a trailing space.
					// Rows sort by wersja, then by pozycja cast to text and left-padded with zeros
					// to five characters. So 7 becomes '00007' and sorts before '00012', whereas
					// plain text would put '12' before '7'. lpad also cuts longer values to their
					// first five characters.
					sel_o = "select id as v, pozycja||' '||'Wer.'||wersja||' '||coalesce(nazwa,'') as k from sl_obiekt  where rok=:rok order by wersja,lpad(pozycja::text,5,'0')";
					// The combo box passes y.id_sl_obiekt in all three name slots and widocznosc
					// 3. It also passes sel_o where the text box passed choiceList.
					WARS("ComboBox",maxLength,numLength,dotLength,sel_o,dropDownStyle,maskEdit,"y.id_sl_obiekt","y.id_sl_obiekt","y.id_sl_obiekt",widocznosc,"Obiekt",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
					// This runs after both WARS calls. The query above contains the parameter
					// :rok, which needs a value when the query executes.
					ComboRokMc(true);
	   }

       /// <summary>
       /// Each Rtf call gives a row name, a width string or numeric format, a font, an alignment, a
       /// flag and three colours. Rows x00 to x04 use Courier and dark slate grey; the p-rows use
       /// Arial and black. The head rows p00, p21, p22 and p23 each take five width strings, 16X
       /// followed by 14X four times. The unnumbered p23 loop adds five definitions identical to
       /// p22's. Data rows p02 to p04 use "####  ###  ##0.00" for their last four cells, with p03
       /// and p04 in bold.
       /// </summary>
       public override void Init()
       {
          /*0*/ Rtf( "x00", "37X", Fonts.CourierNew10, Alignment.MiddleCenter,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*1*/ Rtf( "x00", "5X", Fonts.CourierNew10, Alignment.MiddleCenter,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*2*/ Rtf( "x00", "43X", Fonts.CourierNew10, Alignment.MiddleCenter,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*3*/ Rtf( "x01", "37X", Fonts.CourierNew10, Alignment.MiddleLeft,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*4*/ Rtf( "x01", "5X", Fonts.CourierNew10, Alignment.MiddleLeft,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*5*/ Rtf( "x01", "42X", Fonts.CourierNew10, Alignment.MiddleLeft,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*6*/ Rtf( "x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*7*/ Rtf( "x02", "5X", Fonts.CourierNew10, Alignment.MiddleLeft,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*8*/ Rtf( "x02", "41Z", Fonts.CourierNew10, Alignment.MiddleCenter,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*9*/ Rtf( "x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*10*/ Rtf( "x03", "5X", Fonts.CourierNew10, Alignment.MiddleLeft,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*11*/ Rtf( "x03", "41Z", Fonts.CourierNew10, Alignment.MiddleRight,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*12*/ Rtf( "x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight,  false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*13*/ Rtf( "x04", "5X", Fonts.CourierNew10, Alignment.MiddleCenter,  false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*14*/ Rtf( "x04", "41Z", Fonts.CourierNew10, Alignment.MiddleCenter,  false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White  );
          /*15*/ Rtf( "p00", "16X", Fonts.Arial10, Alignment.MiddleCenter,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*16*/ Rtf( "p00", "14X", Fonts.Arial10, Alignment.MiddleCenter,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*17*/ Rtf( "p00", "14X", Fonts.Arial10, Alignment.MiddleCenter,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*18*/ Rtf( "p00", "14X", Fonts.Arial10, Alignment.MiddleCenter,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*19*/ Rtf( "p00", "14X", Fonts.Arial10, Alignment.MiddleCenter,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*20*/ Rtf( "p21", "16X", Fonts.Arial10, Alignment.MiddleLeft,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*21*/ Rtf( "p21", "14X", Fonts.Arial10, Alignment.MiddleLeft,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*22*/ Rtf( "p21", "14X", Fonts.Arial10, Alignment.MiddleLeft,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*23*/ Rtf( "p21", "14X", Fonts.Arial10, Alignment.MiddleLeft,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*24*/ Rtf( "p21", "14X", Fonts.Arial10, Alignment.MiddleLeft,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*25*/ Rtf( "p22", "16X", Fonts.Arial10, Alignment.MiddleLeft,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*26*/ Rtf( "p22", "14X", Fonts.Arial10, Alignment.MiddleLeft,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*27*/ Rtf( "p22", "14X", Fonts.Arial10, Alignment.MiddleLeft,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*28*/ Rtf( "p22", "14X", Fonts.Arial10, Alignment.MiddleLeft,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*29*/ Rtf( "p22", "14X", Fonts.Arial10, Alignment.MiddleLeft,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          // p23, the heads' third line A91 prints under p22 ("Księgowość" under the execution), as p22.
          foreach (var w in new[] { "16X", "14X", "14X", "14X", "14X" }) Rtf( "p23", w, Fonts.Arial10, Alignment.MiddleLeft,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*30*/ Rtf( "p01", "12X", Fonts.Arial10Bold, Alignment.MiddleCenter,  false, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*31*/ Rtf( "p01", "11X", Fonts.Arial10Bold, Alignment.MiddleCenter,  false, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*32*/ Rtf( "p01", "10X", Fonts.Arial10Bold, Alignment.MiddleCenter,  false, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*33*/ Rtf( "p01", "10X", Fonts.Arial10Bold, Alignment.TopLeft,  false, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*34*/ Rtf( "p01", "11X", Fonts.Arial10Bold, Alignment.MiddleCenter,  false, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*35*/ Rtf( "p02", "16X", Fonts.Arial10, Alignment.MiddleCenter,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*36*/ Rtf( "p02", "####  ###  ##0.00", Fonts.Arial9, Alignment.MiddleRight,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*37*/ Rtf( "p02", "####  ###  ##0.00", Fonts.Arial9, Alignment.MiddleRight,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*38*/ Rtf( "p02", "####  ###  ##0.00", Fonts.Arial9, Alignment.MiddleRight,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*39*/ Rtf( "p02", "####  ###  ##0.00", Fonts.Arial9, Alignment.MiddleRight,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*40*/ Rtf( "p03", "14X", Fonts.Arial9Bold, Alignment.MiddleCenter,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*41*/ Rtf( "p03", "####  ###  ##0.00", Fonts.Arial9Bold, Alignment.MiddleRight,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*42*/ Rtf( "p03", "####  ###  ##0.00", Fonts.Arial9Bold, Alignment.MiddleRight,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*43*/ Rtf( "p03", "####  ###  ##0.00", Fonts.Arial9Bold, Alignment.MiddleRight,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*44*/ Rtf( "p03", "####  ###  ##0.00", Fonts.Arial9Bold, Alignment.MiddleRight,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*45*/ Rtf( "p04", "14X", Fonts.Arial9Bold, Alignment.MiddleCenter,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*46*/ Rtf( "p04", "####  ###  ##0.00", Fonts.Arial9Bold, Alignment.MiddleRight,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*47*/ Rtf( "p04", "####  ###  ##0.00", Fonts.Arial9Bold, Alignment.MiddleRight,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*48*/ Rtf( "p04", "####  ###  ##0.00", Fonts.Arial9Bold, Alignment.MiddleRight,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );
          /*49*/ Rtf( "p04", "####  ###  ##0.00", Fonts.Arial9Bold, Alignment.MiddleRight,  true, KnownColor.Black, KnownColor.Black, KnownColor.White  );

            // These report-wide calls take fixed arguments and are made before any row formatting
            // or borders.
            Rozmiar( 0,0 );
            Orientacja( true );
            Skala( 100,100 );

            // Only x01 to x04 receive FormatRow here. x00, like p00 further down, has Rtf cells
            // but no FormatRow or border call in Init.
            SeparatorBeforeFirstColumn("x04", false);
            // x01 is the only x-row with a top border. Its FormatRow numbers (4, 0, 5, 4, 2)
            // differ from those of x02 and x03 (0, 0, 5, 0, 0). x04 uses 1, 0, 5, 0, 2 and repeats
            // x01's bottom border.
            FormatRow( "x01", 4, 0, 5,   4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray );
            TopBorder( "x01", 0, 3, 1, 4, KnownColor.DarkSlateGray );
            BottomBorder( "x01", 0, 3, 1, 2,0, KnownColor.DarkSlateGray );
            FormatRow( "x02", 0, 0, 5,   0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray );
            FormatRow( "x03", 0, 0, 5,   0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray );
            FormatRow( "x04", 1, 0, 5,   0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray );
            BottomBorder( "x04", 0, 3, 1, 2,0, KnownColor.DarkSlateGray );

            SeparatorBeforeFirstColumn("p01", false);
            // Every p-row is formatted with Courier 12 and black, even though its Rtf cells use
            // Arial fonts. p21 passes 2 as its first number; p22, p23 and p04 pass 1, and p01, p02
            // and p03 pass 0.
            FormatRow( "p21", 2, 0, 0,    2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow( "p22", 1, 0, 0,    2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow( "p23", 1, 0, 0,    2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow( "p01", 0, 0, 0,    2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow( "p02", 0, 0, 0,    2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow( "p03", 0, 0, 0,    2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow( "p04", 1, 0, 0,    2, 2, Fonts.CourierNew12, KnownColor.Black );
            // Head rows p21 to p23 pass 2 as the third border number for both top and bottom. Each
            // of them needs its own TopBorder and BottomBorder pair, as p23 has here.
            TopBorder( "p21", 0, 5, 2,      2, KnownColor.Black );
            BottomBorder( "p21", 0, 5, 2,  2, 0, KnownColor.Black );
            TopBorder( "p22", 0, 5, 2,      2, KnownColor.Black );
            BottomBorder( "p22", 0, 5, 2,  2, 0, KnownColor.Black );
            TopBorder( "p23", 0, 5, 2,      2, KnownColor.Black );
            BottomBorder( "p23", 0, 5, 2,  2, 0, KnownColor.Black );
            // Data rows p01 to p04 each get the same pair, with 0 as the third number on top and 1
            // on the bottom. A new data row would need its own pair added to this block.
            TopBorder( "p01", 0, 5, 0   ,  2, KnownColor.Black );
            BottomBorder( "p01", 0, 5, 1,  2, 0, KnownColor.Black );
            TopBorder( "p02", 0, 5, 0   ,  2, KnownColor.Black );
            BottomBorder( "p02", 0, 5, 1,  2, 0, KnownColor.Black );
            TopBorder( "p03", 0, 5, 0   ,  2, KnownColor.Black );
            BottomBorder( "p03", 0, 5, 1,  2, 0, KnownColor.Black );
            TopBorder( "p04", 0, 5, 0   ,  2, KnownColor.Black );
            BottomBorder( "p04", 0, 5, 1,  2, 0, KnownColor.Black );

       }

    }
}

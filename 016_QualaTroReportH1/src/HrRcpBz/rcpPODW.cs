/*
 * Sets up the report's selection form and its print layout. A99 registers input fields through
 * WARS. These are the analysis date, which gets today's date, and the day count, which A90 binds
 * as query parameters. The rest are filters on name, card, NIP, short name and number, and the
 * short name is a combo box filled by sel_skrot. Init defines named row styles with Rtf, one call
 * per cell in order, then sets page options and row formats and borders. Each twelve-call style
 * matches the twelve values that A91 passes to DruP or A01 passes to DruY for that row name, so
 * adding a printed value means adding an Rtf call to the matching style.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrRcpBz
{
	public partial class RCPPODW:ReportBase
	{
		/// <summary>
		/// The locals set first are passed to every WARS call that uses the variable rather than a
		/// literal, so changing one changes all such fields; the date field overrides dropDownStyle
		/// with 3, the operator with "=" and one back colour with a literal.
		/// </summary>
		public void A99()
		{ 
			choiceList						=	"";
			dropDownStyle					=	0;
			maskEdit						=	"";
			widocznosc						=	3;
			varName							=	"";
			fieldName						=	"";
			parName							=	"kkk";
			maxLength						=	100;
			numLength						=	10;
			dotLength						=	0;
			foreColor						=	"0;0;0";
			backColor1						=	"230;232;222";
			backColor2						=	"237;235;224";
			gradientStyle					=	0;
			
			oper							=	"";
			equal							=	"";
			lessThen						=	"";
			greaterThen						=	"";

            // d is today's date as a yyyy-MM-dd string, passed as the date field's value next to
            // the "=" operator.
            d = (object)DataNowS( "yyyy-MM-dd" );

			// data_start and il_dni leave the two name arguments empty, unlike the filter fields
			// below. A90 reads them with DateTime and int casts, and A00 stops when data_start is
			// empty.
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "data_start", "", "", widocznosc, "Data analizy RCP", foreColor, "255;119;81", backColor2, gradientStyle, "=", d, lessThen, greaterThen);
			WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "il_dni", "", "", widocznosc, "Liczba dni analizy", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);

			// Each text filter passes its key three times in the same argument positions the date
			// fields leave empty.
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,"nazwisko" , "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor,backColor1 ,backColor2 ,gradientStyle ,oper , equal, lessThen,greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit,"karta" , "karta", "karta", widocznosc, "Nr karty RCP", foreColor,backColor1 ,backColor2 ,gradientStyle ,oper , equal, lessThen,greaterThen);
			// DISTINCT ON (skrot) keeps one row per short name, giving value v, key k and label o.
			// A missing nazwa2 or nazwa3 makes its ' '||part NULL, so coalesce adds ''. For
			// example, 'A', NULL and 'C' give 'A C'. Only rows with kp = 'K' are used.
			sel_skrot = @"select distinct on (skrot) skrot as v,
            						skrot as k,
            						coalesce(nazwa1)||coalesce(' '||nazwa2,'')||coalesce(' '||nazwa3,'') as o
            	 		 from kontr_perso k_p
            		     inner join kontr k on (k.id = k_p.id_kontr)
            		     where k_p.kp = 'K'"; 
			
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nip", "k.nip", "nip", widocznosc, "NIP podwykonawcy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// Only this field passes a query in the choiceList position instead of the empty
			// default, so its options come from sel_skrot.
			WARS("ComboBox", maxLength, numLength, dotLength, sel_skrot, dropDownStyle, maskEdit, "skrot", "skrot", "skrot", widocznosc, "Skrót podwykonawcy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_kontr", "nr_kontr", "nr_kontr", widocznosc, "Numer podwykonawcy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
		}

		/// <summary>
		/// Rtf calls are grouped by row name, and their order inside a group is the cell order, so
		/// moving a line moves a column. Row names are case-sensitive strings, so P00 and p00, P01
		/// and p01, and P02 and p02 are separate styles.
		/// </summary>
		public override void Init()
		{
			// x00 to x04 each get three cells with the codes 37X, 5X and 43X. They differ in
			// alignment and in the boolean, which is false for all three x04 cells.
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// p21 is the first heading line printed by A91; its twelve calls pair in order with
			// the twelve texts after the row name in that DruP call, the 24X cell taking the name
			// heading.
			Rtf("p21", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "24X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The fifth cell of p21 uses Alignment.Default, where p22 uses MiddleRight in the same
			// position.
			Rtf("p21", "6X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// p22 is the second heading line; compared with p21 its 9X cells and the last cell are
			// centred, the last keeping the false flag.
			Rtf("p22", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "24X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// P00 repeats the twelve-cell layout with the first two colour arguments Red and the
			// last White.
			Rtf("P00", "3X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "24X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "6X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "6X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "6X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "6X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "9X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "9X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "3X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

			// p00 is line for line the same as P00.
			Rtf("p00", "3X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "24X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "6X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "6X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "6X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "6X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "9X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "9X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "3X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

			// P01 holds the numbered data line. Cells 5, 7, 10 and 11 take the pattern HH:mm in
			// place of a width code. The last cell, which receives t[12] (bledy) in A01, has its
			// first two colours set to Red.
			Rtf("P01", "3X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "24Y", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "8X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "6X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "6X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "3X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

			// p01 is the style A01 prints numbered lines with. It differs from P01 only in cells 4
			// and 6, which use 6Y instead of 6X; A01 fills both of these cells from t[5].
			Rtf("p01", "3X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "24Y", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6Y", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6Y", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

			// P02 matches P01 except that its first two cells have the flag false; p02 is the
			// style A01 uses when t[0] is false.
			Rtf("P02", "3X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "24Y", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "8X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "6X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "6X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "3X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

			// Like p01, p02 uses 6Y in cells 4 and 6 where P02 uses 6X; these are the cells filled
			// from t[5].
			Rtf("p02", "3X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "24Y", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6Y", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6Y", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "HH:mm", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

			// Rozmiar, Orientacja, Podajnik and Skala are called once here, after all styles are
			// defined.
			Rozmiar(0, 0);
			Orientacja(false);
			Podajnik(1);
			Skala(100, 100);

            // Among the x rows, x01 gets both a top and a bottom border, x04 only a bottom border,
            // and x02 and x03 none; x04 also gets no separator before its first cell.
            SeparatorBeforeFirstColumn("x04", false);
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.Black);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.Black);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew12, KnownColor.Black);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.Black);

            // Both heading lines get top and bottom borders from 0 to 11, the first and last index
            // of their twelve cells.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 11, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 11, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 11, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 11, 2, 2, 0, KnownColor.Black);

            // The numbered styles use the same 0 to 11 span; p01 and P01 differ here only in
            // FormatRow's first argument, 1 against 0.
            FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 11, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, 11, 1, 3, 2, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P01", 0, 11, 0, 3, KnownColor.Black);
            BottomBorder("P01", 0, 11, 1, 3, 2, KnownColor.Black);

            // The continuation styles repeat the p01 and P01 settings exactly, so continuation
            // lines keep the borders of the numbered line above them.
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 11, 0, 3, KnownColor.Black);
            BottomBorder("p02", 0, 11, 1, 3, 2, KnownColor.Black);
            FormatRow("P02", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P02", 0, 11, 0, 3, KnownColor.Black);
            BottomBorder("P02", 0, 11, 1, 3, 2, KnownColor.Black);
		}

	}
}

/*
 * Builds one report's pieces: A21 draws the table held in tp, then looks up a user's real_name
 * from iksys.users and draws it into an RTF block, A99 only sets x to 1, and Init registers the
 * column styles, separators, row formats and borders under string keys such as "p01" and "m10".
 * The only link between A21 and Init in this code is the shared key "p04", which A21 passes by
 * name, so renaming a key in Init means updating A21 too.
 */
using System.Drawing;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.LorneTo
{
	public partial class GVFR20TR : ReportBase
	{
		/// <summary>
		/// Draws the "SUMA" table, then fetches one user name and renders it through an RTF
		/// template, removing "SUMA" at the end.
		/// </summary>
		public void A21()
		{
			// The table is stored in the tp field because DTVDru refers to it by the string "tp",
			// so the field name and that string must stay in step.
			this.tp = Tabl(-1, -1, -1, 1, 2);
			DTVDru("SUMA", "p04", "tp");
			// The user key is bound as a parameter, not spliced into the SQL text; the name
			// "_osoba" given to SqlAddParameter must match the ":_osoba" placeholder.
			SqlSetCommand(" SELECT real_name FROM iksys.users WHERE osoba=:_osoba ", 0);
			SqlAddParameter("_osoba", t1[4]);
			// Slot 3 is shared with the ReadSelect call below; both must use the same number, or
			// the read comes from a different query.
			SqlOpenQuery(3, null);
			// Osoba[0] is later used as the value for the template, so it holds the first selected
			// column, real_name.
			Osoba = ReadSelect(3);
			// Loads the template under the name "OSOBA", which Draw uses below; the third argument
			// is the literal "##KOMPENSATATR2" joined with Kont[9] as text.
			RtfToSpoolStream(sciezka, "OSOBA", "##KOMPENSATATR2" + ToString(Kont[9]), "##");
			// The "OSOBA_POLA" and "OSOBA_WART" lists are passed to Draw together, so the
			// "<<osoba>>" entry pairs with the name read from the query.
			Param("OSOBA_POLA", "<<osoba>>");
			Param("OSOBA_WART", Osoba[0]);
			Draw("RTF", 10, 0, 180, 10, "OSOBA", "OSOBA_POLA", "OSOBA_WART");
			// Uses the same "SUMA" key as the DTVDru call at the top of this method, so the two
			// keys must change together.
			DTVRemove("SUMA");
		}

		public void A99()
		{
			x = 1;
		}

		/// <summary>
		/// Each Rtf call adds a column definition under a row style key; p00 through p04 get seven
		/// each, p07 and p08 five, p05 and p06 three, and m10 and m11 one.
		/// </summary>
		public override void Init()
		{
			// p00 passes red as the first two colour arguments, where p01–p06, m10 and m11 pass
			// black and p07 and p08 pass CadetBlue.
			base.Rtf("p00", "5X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			base.Rtf("p00", "14X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			base.Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			base.Rtf("p00", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			base.Rtf("p00", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			base.Rtf("p00", "14X", Fonts.Arial9, Alignment.WordWrap, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			base.Rtf("p00", "30X", Fonts.Arial9, Alignment.WordWrap, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// p01 and p02 have identical definitions: bold, right-aligned columns.
			base.Rtf("p01", "5X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p01", "14X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p01", "12X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p01", "14X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p01", "16X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "5X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "14X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "12X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "14X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "16X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03 and p04 share the same widths and masks; in p04 the first three columns are
			// right-aligned and pass false as the fifth argument.
			base.Rtf("p03", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p03", "14X", Fonts.Arial9, Alignment.WordWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p03", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p03", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Inside the braces the three sections are positive;negative;zero, as in the .NET
			// custom numeric format, so a zero prints as a blank; for example 1234567.5 fills the
			// digit places from the right and shows as "1 234 567.50", and -1234567.5 shows as "-1
			// 234 567.50".
			base.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.WordWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p03", "20X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p03", "29Z", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p04", "5X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p04", "14X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p04", "9X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p04", "10X", Fonts.Arial9, Alignment.WordWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.WordWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p04", "20X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p04", "29Z", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p07 and p08 have identical five-column definitions.
			base.Rtf("p07", "10X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			base.Rtf("p07", "1X", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			base.Rtf("p07", "18X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			base.Rtf("p07", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			base.Rtf("p07", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			base.Rtf("p08", "10X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			base.Rtf("p08", "1X", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			base.Rtf("p08", "18X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			base.Rtf("p08", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			base.Rtf("p08", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			// m10 and m11 each have one wide Verdana column.
			base.Rtf("m10", "90X", Fonts.Verdana8_5, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("m11", "90X", Fonts.Verdana8_5, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p05 and p06 differ only in font, Arial9 against Arial11.
			base.Rtf("p05", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p05", "8X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p05", "61Y", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p06", "17X", Fonts.Arial11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p06", "8X", Fonts.Arial11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p06", "61Y", Fonts.Arial11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Each key registered above gets false here except p00, which is not listed.
			base.SeparatorBeforeFirstColumn("p01", false);
			base.SeparatorBeforeFirstColumn("p02", false);
			base.SeparatorBeforeFirstColumn("p03", false);
			base.SeparatorBeforeFirstColumn("p04", false);
			base.SeparatorBeforeFirstColumn("p07", false);
			base.SeparatorBeforeFirstColumn("p08", false);
			base.SeparatorBeforeFirstColumn("m10", false);
			base.SeparatorBeforeFirstColumn("m11", false);
			base.SeparatorBeforeFirstColumn("p05", false);
			base.SeparatorBeforeFirstColumn("p06", false);
			// The second argument is 2 for p01, 1 for p02 to p04 and 0 for m10; only p01 to p04
			// get top and bottom borders.
			this.FormatRow("p01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			this.TopBorder("p01", 1, 7, 0, 3, KnownColor.Black);
			this.BottomBorder("p01", 1, 7, 0, 3, 0, KnownColor.Black);
			this.FormatRow("p02", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			this.TopBorder("p02", 1, 7, 0, 3, KnownColor.Black);
			this.BottomBorder("p02", 1, 7, 0, 3, 0, KnownColor.Black);
			this.FormatRow("p03", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			this.TopBorder("p03", 1, 7, 0, 3, KnownColor.Black);
			this.BottomBorder("p03", 1, 7, 0, 3, 0, KnownColor.Black);
			this.FormatRow("p04", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			// p04's borders pass 4 where p01 to p03 pass 1; the remaining arguments are the same.
			this.TopBorder("p04", 4, 7, 0, 3, KnownColor.Black);
			this.BottomBorder("p04", 4, 7, 0, 3, 0, KnownColor.Black);
			// Of m10 and m11, only m10 gets a FormatRow call, with zeros in every numeric
			// argument.
			this.FormatRow("m10", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
		}
	}
}

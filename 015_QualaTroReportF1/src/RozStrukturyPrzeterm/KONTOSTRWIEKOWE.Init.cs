/*
 * Sets up the KONTOSTRWIEKOWE report layout. Init overrides ReportBase.Init, reads no data, and
 * only calls base-class methods with literal arguments. First, Rtf registers entries under row
 * keys: x00 to x04 for the heading rows, and p00, p01, p02, p03, p13, p04, p09 and p16 for the
 * body rows. Each entry gives a pattern string, a font, an alignment, a boolean flag and three
 * colors. Next come margins, orientation and scale. Last, FormatRow, TopBorder, BottomBorder and
 * SeparatorBeforeFirstColumn are applied to those same keys, so renaming a key means changing
 * every call that passes it.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.RozStrukturyPrzeterm
{
    public partial class KONTOSTRWIEKOWE : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Rtf groups differ in length. Each x key gets three entries, with the patterns 37X, 5X
        /// and 43X in that order. p00, p01, p02, p04 and p09 get thirteen entries each. p03, p13
        /// and p16 get fourteen. Keep each key's calls together and in their present order when
        /// editing, since identical neighbours, such as p00's two 9X entries, are told apart only
        /// by where they stand.
        /// </summary>
        public override void Init() 
        {
			//Stile dla raportu

			Rtf("x00", "37X", Algor.Fonts.Tahoma10, Alignment.CentrumX, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Algor.Fonts.Tahoma10, Alignment.CentrumX, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Algor.Fonts.Tahoma10, Alignment.CentrumX, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			
			// x01 keeps the x00 patterns, font, flag and colors, and only changes every entry to
			// LewaX.
			Rtf("x01", "37X", Algor.Fonts.Tahoma10, Alignment.LewaX, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Algor.Fonts.Tahoma10, Alignment.LewaX, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Algor.Fonts.Tahoma10, Alignment.LewaX, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			
			// x02 is the only x group with three different alignments: StrataX, LewaX and
			// CentrumX, one per pattern in order.
			Rtf("x02", "37X", Algor.Fonts.Tahoma10, Alignment.StrataX, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Algor.Fonts.Tahoma10, Alignment.LewaX, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Algor.Fonts.Tahoma10, Alignment.CentrumX, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			
			// x03 matches x02 except its third entry, the 43X pattern, which uses StrataX instead
			// of CentrumX.
			Rtf("x03", "37X", Algor.Fonts.Tahoma10, Alignment.StrataX, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Algor.Fonts.Tahoma10, Alignment.LewaX, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Algor.Fonts.Tahoma10, Alignment.StrataX, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			
			// x04 is the only x group that passes false as the flag. It is also the only x key
			// that gets a SeparatorBeforeFirstColumn call below.
			Rtf("x04", "37X", Algor.Fonts.Tahoma10, Alignment.StrataX, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Algor.Fonts.Tahoma10, Alignment.CentrumX, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Algor.Fonts.Tahoma10, Alignment.CentrumX, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			
			// p00 begins the body keys: five text-style patterns, then eight numeric ones, all
			// Tahoma8 and CentrumX with Black, Black and White. Its first two entries pass false
			// and the other eleven pass true.
			Rtf("p00", "15X", Algor.Fonts.Tahoma8, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "20X", Algor.Fonts.Tahoma8, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// These two 9X entries are identical in every argument but are still two calls.
			// Removing one shortens p00 from thirteen entries to twelve.
			Rtf("p00", "9X", Algor.Fonts.Tahoma8, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "9X", Algor.Fonts.Tahoma8, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Algor.Fonts.Tahoma8, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// All eight numeric entries of p00 use the same plain ###### ###.## pattern, without
			// the braces and semicolon sections used in p03, p13, p09 and p16.
			Rtf("p00", "###### ###.##", Algor.Fonts.Tahoma8, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "###### ###.##", Algor.Fonts.Tahoma8, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "###### ###.##", Algor.Fonts.Tahoma8, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "###### ###.##", Algor.Fonts.Tahoma8, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "###### ###.##", Algor.Fonts.Tahoma8, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "###### ###.##", Algor.Fonts.Tahoma8, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "###### ###.##", Algor.Fonts.Tahoma8, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "###### ###.##", Algor.Fonts.Tahoma8, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			
			// p01 uses Tahoma9 throughout, with five text patterns then eight numeric ones. Its
			// first entry is StrataX and passes false. The second is CentrumX, and the remaining
			// eleven are LewaX. Every entry after the first passes true.
			Rtf("p01", "13X", Algor.Fonts.Tahoma9, Alignment.StrataX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "11X", Algor.Fonts.Tahoma9, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 and p02 share the #### ### ###.## numeric pattern. It differs from p00's ######
			// ###.## and from p04's ###### ### ###.##.
			Rtf("p01", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			
			// p02 repeats p01's patterns and font, but its first two entries also use LewaX and
			// true. That makes every p02 entry LewaX and true.
			Rtf("p02", "13X", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "11X", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "#### ### ###.##", Algor.Fonts.Tahoma9, Alignment.LewaX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			
			// p03 has fourteen entries: two text patterns, two Add.MM.yyyy patterns, one #-only
			// pattern and nine numeric ones. It mixes fonts: Tahoma8 for the first entry and both
			// Add.MM.yyyy entries, Tahoma9 for the rest.
			Rtf("p03", "14X", Algor.Fonts.Tahoma8, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "22Z", Algor.Fonts.Tahoma9, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The two Add.MM.yyyy entries are the only p03 entries that pass false. Like every
			// later p03 entry, they align with StrataX, while the first two use CentrumX.
			Rtf("p03", "Add.MM.yyyy", Algor.Fonts.Tahoma8, Alignment.StrataX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "Add.MM.yyyy", Algor.Fonts.Tahoma8, Alignment.StrataX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "#####", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Each braced pattern holds three sections split by semicolons: a plain form, a
			// minus-prefixed form, and a third section that is a single space. This first one
			// starts with ####, narrower than the ###### that begins the other eight p03 numeric
			// patterns.
			Rtf("p03", "{#### ### ##0.00;-#### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			
			// p13 follows p03's fourteen-entry layout: two text, two Add.MM.yyyy, one #-only and
			// nine numeric. Its first two entries use Tahoma9Bold and Tahoma8Bold and pass false.
			// Its Add.MM.yyyy entries align with LewaX in Tahoma9 and also pass false.
			Rtf("p13", "13X", Algor.Fonts.Tahoma9Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p13", "43Z", Algor.Fonts.Tahoma8Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p13", "Add.MM.yyyy", Algor.Fonts.Tahoma9, Alignment.LewaX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p13", "Add.MM.yyyy", Algor.Fonts.Tahoma9, Alignment.LewaX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p13's #-only pattern is eight characters against p03's five, and it is centred
			// rather than StrataX. From here to the end of the group, every entry passes true.
			Rtf("p13", "########", Algor.Fonts.Tahoma9, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			
			// p04 is all Tahoma10Bold and CentrumX. Its five text patterns run 11X, 11X, 8X, 8X,
			// 8X, the same sequence p09 uses.
			Rtf("p04", "11X", Algor.Fonts.Tahoma10Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "11X", Algor.Fonts.Tahoma10Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "8X", Algor.Fonts.Tahoma10Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "8X", Algor.Fonts.Tahoma10Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "8X", Algor.Fonts.Tahoma10Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "###### ### ###.##", Algor.Fonts.Tahoma10Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "###### ### ###.##", Algor.Fonts.Tahoma10Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "###### ### ###.##", Algor.Fonts.Tahoma10Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "###### ### ###.##", Algor.Fonts.Tahoma10Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "###### ### ###.##", Algor.Fonts.Tahoma10Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "###### ### ###.##", Algor.Fonts.Tahoma10Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "###### ### ###.##", Algor.Fonts.Tahoma10Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Only this last p04 entry passes true; the other twelve pass false.
			Rtf("p04", "###### ### ###.##", Algor.Fonts.Tahoma10Bold, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			
			// p09 keeps p04's thirteen-entry layout in Tahoma9Bold. Its eight numeric entries,
			// however, use the braced three-section pattern with StrataX.
			Rtf("p09", "11X", Algor.Fonts.Tahoma9Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "11X", Algor.Fonts.Tahoma9Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "8X", Algor.Fonts.Tahoma9Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "8X", Algor.Fonts.Tahoma9Bold, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// From this fifth entry on, every p09 entry passes true; the first four pass false.
			Rtf("p09", "8X", Algor.Fonts.Tahoma9Bold, Alignment.CentrumX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9Bold, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9Bold, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9Bold, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9Bold, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9Bold, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9Bold, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9Bold, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9Bold, Alignment.StrataX, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			
			// p16 has five text entries starting with 12X, then nine braced numeric entries,
			// fourteen in all. Every one passes false, whereas the numeric entries of p03, p13 and
			// p09 pass true.
			Rtf("p16", "12X", Algor.Fonts.Tahoma9, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p16", "11X", Algor.Fonts.Tahoma9, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p16", "8X", Algor.Fonts.Tahoma9, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p16", "8X", Algor.Fonts.Tahoma9, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p16", "8X", Algor.Fonts.Tahoma9, Alignment.CentrumX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Unlike p09's numeric entries, these use the regular Tahoma9 font, though with the
			// same StrataX alignment and braced pattern.
			Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Alignment.StrataX, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			#region Ustawienia Ogolne
			// These three calls take no row key, unlike every other call in this method.
			MarginesInit(1, 5, 5, 2);
			Orientacja(true);
			Skala(1, 90);
			#endregion

			#region Ustawienie1

			#region Naglowek
			// Only x04, p00 and p16 get SeparatorBeforeFirstColumn, and each passes false.
			SeparatorBeforeFirstColumn("x04", false);

			// Heading rows are formatted with CourierNew10 and DarkSlateGray, while their Rtf
			// entries use Tahoma10. x01 is the only heading row given a TopBorder.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

			// x02 and x03 pass zero for every number except the third, which is 5 as in all
			// heading rows. Neither gets a border call.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

			// x04 passes the same BottomBorder arguments as x01: 0, 3, 1, 2, 0.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			#endregion

			#region Zawartosc
			// p00 gets this separator setting but no FormatRow or border call anywhere in this
			// method.
			SeparatorBeforeFirstColumn("p00", false);
			SeparatorBeforeFirstColumn("p16", false);

			// Body rows use CourierNew12 and Black. In call order, the first number is 2, 1, 0, 0,
			// 4, 1 and 4. The third number is 0 for every body row, where heading rows pass 5.
			FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// p04, p09 and p13 take larger fourth and fifth values: 6 and 3 for p04 and p13, and 8
			// and 4 for p09. p01, p02, p03 and p16 pass 2 and 2.
			FormatRow("p04", 0, 0, 0, 6, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p09", 4, 0, 0, 8, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p13", 1, 0, 0, 6, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p16", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

			// Every body-row border call passes 0 and 13 as its first two numbers, while
			// heading-row border calls pass 0 and 3.
			TopBorder("p01", 0, 13, 1, 2, KnownColor.Black);
			BottomBorder("p01", 0, 13, 1, 2, 0, KnownColor.Black);

			TopBorder("p02", 0, 13, 1, 2, KnownColor.Black);
			BottomBorder("p02", 0, 13, 1, 2, 0, KnownColor.Black);

			// p03 is the only row whose border calls pass 0 as the third number; every other
			// border call passes 1.
			TopBorder("p03", 0, 13, 0, 2, KnownColor.Black);
			BottomBorder("p03", 0, 13, 0, 2, 0, KnownColor.Black);

			// For p04 the border values match its FormatRow: TopBorder gets 6 and BottomBorder
			// gets 3, the same pair as the fourth and fifth FormatRow numbers. p13 below does the
			// same.
			TopBorder("p04", 0, 13, 1, 6, KnownColor.Black);
			BottomBorder("p04", 0, 13, 1, 3, 0, KnownColor.Black);

			// p09 does not follow that match: FormatRow passes 8 and 4, but TopBorder gets 7 and
			// BottomBorder gets 3. These numbers are therefore set per row, not derived from one
			// another.
			TopBorder("p09", 0, 13, 1, 7, KnownColor.Black);
			BottomBorder("p09", 0, 13, 1, 3, 0, KnownColor.Black);

			TopBorder("p13", 0, 13, 1, 6, KnownColor.Black);
			BottomBorder("p13", 0, 13, 1, 3, 0, KnownColor.Black);

			// p16 uses exactly the border values of p01 and p02: 0, 13, 1, 2 for the top, and the
			// same plus 0 for the bottom.
			TopBorder("p16", 0, 13, 1, 2, KnownColor.Black);
			BottomBorder("p16", 0, 13, 1, 2, 0, KnownColor.Black);
			#endregion

			#endregion
        }
    }
}

/*
 * Configures the MGZALEG report by registering ordered runs of cell definitions under short row
 * keys through Rtf, then setting page-level options, then applying row formatting and borders per
 * key. The x-keys get three definitions each, in Tahoma10 with DarkSlateGray colours. The p- and
 * P-keys get thirteen each, in Arial8 with Black, Navy or DarkGreen colours. Sibling keys line up
 * position by position, so a change to one position usually has to be repeated in its siblings.
 * The formatting and border calls come after every Rtf run, so each key they name is already
 * defined when they run.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgObroty
{
    public partial class MGZALEG : ReportBase
	{
        /// <summary>
        /// Overrides ReportBase.Init and only calls inherited configuration methods, in a fixed
        /// order, without reading any data. Each Rtf call passes a row key, a format string, a
        /// font, an alignment, a flag, three KnownColor values and White as the last colour.
        /// </summary>
        public override void Init()
        {
			// x00 through x04 each take three definitions in the same order of format strings,
			// "37X", "5X" and "43X". Only the alignment and the flag change between them. All
			// three x00 entries are centred (Middle).
			Rtf("x00", "37X", Fonts.Tahoma10,
				Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.Tahoma10,
				Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.Tahoma10,
				Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			// All three x01 entries are left-aligned. x01 is also the only x-key that gets a
			// TopBorder call further down.
			Rtf("x01", "37X", Fonts.Tahoma10,
				Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.Tahoma10,
				Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.Tahoma10,
				Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			// x02 and x03 differ only in the alignment of their third entry, Middle here and Right
			// in x03. They also get identical FormatRow calls further down.
			Rtf("x02", "37X", Fonts.Tahoma10,
				Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.Tahoma10,
				Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.Tahoma10,
				Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			Rtf("x03", "37X", Fonts.Tahoma10,
				Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.Tahoma10,
				Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.Tahoma10,
				Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			// x04 is the only x-key whose entries all pass false as the flag, where x00–x03 pass
			// true. It is also the only key given SeparatorBeforeFirstColumn.
			Rtf("x04", "37X", Fonts.Tahoma10,
				Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.Tahoma10,
				Alignment.Middle, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.Tahoma10,
				Alignment.Middle, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 has thirteen definitions, all left-aligned, flagged true and plain "nX" formats.
            // Running the sequence 3, 13, 3, 37, 11, 11, 11, 10, 10, 11, 11, 10, 10 against p00
            // shows that p00 uses 34, 9, 9, 9, 8 in the fourth to eighth slots and 10 in the last
            // five.
            Rtf("p21", "3X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "37X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 repeats p21 entry for entry. The two keys differ only in their FormatRow and
            // border calls further down.
            Rtf("p22", "3X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "37X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 has thirteen left-aligned, flag-true, black entries. P00 below repeats it
            // exactly, so edits to one should be mirrored in the other. Neither key is given
            // FormatRow or border settings in this method.
            Rtf("p00", "3X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "34X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 is the first key that mixes kinds of format: plain "nX" in slots 1–3, "37Y" in
            // slot 4, numeric patterns in slots 5–6, "Ayyyy-MM-dd" in slots 7–8 and a two-decimal
            // pattern in slots 9–13. Alignment follows the kind. Slot 1 is Left, slots 2–4 are
            // Middle, the numeric slots are Right and the date slots are Left.
            Rtf("p01", "3X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial8,
                Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8,
                Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "37Y", Fonts.Arial8,
                Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This pattern has three semicolon-separated sections inside braces, the third being a
            // single space. In .NET custom numeric format syntax those sections apply to positive,
            // negative and zero values in turn, so a zero would print as a blank. The sixth slot
            // uses the unbraced "######## ### ##0.0000#" instead, without that zero section.
            Rtf("p01", @"{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The trailing "#" after four zeros lets a fifth decimal digit appear when present
            // while always showing at least four. For example, 2.5 renders with four decimals and
            // 2.12345 with five under .NET rules.
            Rtf("p01", @"######## ### ##0.0000#", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "yyyy-MM-dd" is the standard .NET year-month-day date pattern. It is written here
            // with a leading "A", and p01 and P01 are the only keys that use it. p03 and p04 put
            // "10X" in these two slots instead.
            Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Slots 9–13 share one sectioned pattern with two decimals. The same five slots in
            // p03, p04 and P01 use the identical string, so a change to the decimal count should
            // be repeated across all four keys to keep the columns aligned.
            Rtf("p01", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 mirrors p01 slot for slot in format and alignment, except that slot 4 is "37X"
            // and slots 7–8 are "10X". Its three colours are Navy, and its first three entries
            // pass false as the flag while the rest pass true.
            Rtf("p03", "3X", Fonts.Arial8,
                Alignment.Left, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p03", "13X", Fonts.Arial8,
                Alignment.Middle, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8,
                Alignment.Middle, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p03", "37X", Fonts.Arial8,
                Alignment.Middle, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            // These four-decimal patterns in slots 5 and 6 match p01 exactly, so p03 totals stay
            // aligned with the p01 detail values above or below them.
            Rtf("p03", @"{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p03", @"######## ### ##0.0000#", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p03", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p03", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p03", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p03", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p03", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

            // p04 matches p03 in every format and alignment, but uses DarkGreen colours and passes
            // false for the first four entries rather than three. p03 and p04 also receive
            // identical FormatRow and border arguments further down.
            Rtf("p04", "3X", Fonts.Arial8,
                Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "13X", Fonts.Arial8,
                Alignment.Middle, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8,
                Alignment.Middle, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "37X", Fonts.Arial8,
                Alignment.Middle, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", @"{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", @"######## ### ##0.0000#", Fonts.Arial8,
                Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            // P00 repeats p00 exactly, and P01 repeats p01 exactly. The two case variants are
            // passed as separate string literals, so both runs have to be kept in step by hand.
            Rtf("P00", "3X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "13X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "34X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "8X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Like p01, P01 uses "37Y" in slot 4. This suffix appears only in p01 and P01, while
            // every other four-slot key uses "37X" there.
            Rtf("P01", "3X", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "13X", Fonts.Arial8,
                Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "3X", Fonts.Arial8,
                Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "37Y", Fonts.Arial8,
                Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", @"{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", @"######## ### ##0.0000#", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial8,
                Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rozmiar, Orientacja and Skala are each called once with constant arguments. They
            // take no row key and sit between the cell definitions and the per-key formatting.
            Rozmiar(0, 0);
            Orientacja(true);
            Skala(100, 100);
            // Only x04 receives this call, with false. No other key is configured here for a
            // separator before its first column.
            SeparatorBeforeFirstColumn("x04", false);
            // Each FormatRow passes a key, five integers, a font and a colour. In every call the
            // font is CourierNew10 for x-keys or CourierNew12 for p-keys, rather than the Tahoma10
            // or Arial8 given to Rtf. The x-keys all pass DarkSlateGray and the p-keys Black.
            // x01's first and fourth integers are 4, where x02 and x03 pass 0.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 gets both a top and a bottom border with DarkSlateGray. Its BottomBorder
            // arguments (0, 3, 1, 2, 0) are the same as those given to x04.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 receive identical FormatRow arguments and no borders. A difference
            // between these two keys shows only in their third Rtf entry.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 differs from x02 and x03 in its first and fifth FormatRow integers, 1 and 2
            // against 0 and 0. Like x01, it is followed by a bottom border.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // p01 and P01 get identical FormatRow arguments (0, 0, 0, 2, 2), matching their
            // identical cell definitions. p03 and p04 both use 4, 0, 0, 4, 4.
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // p21 and p22 share cell definitions and differ here only in the first integer, 2 for
            // p21 and 1 for p22.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // TopBorder passes a key, four integers and a colour, and BottomBorder passes five
            // integers. p01 and P01 use 0, 0, 0, 2 on top and 0, 13, 0, 2, 0 on the bottom, and
            // these two calls repeat further down for P01.
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 13, 0, 2, 0, KnownColor.Black);
            // p03 and p04 receive the same top and bottom border arguments, 0, 13, 2, 4 (plus a
            // trailing 0 on the bottom), so the Navy and DarkGreen rows share one border layout.
            TopBorder("p03", 0, 13, 2, 4, KnownColor.Black);
            BottomBorder("p03", 0, 13, 2, 4, 0, KnownColor.Black);
            TopBorder("p04", 0, 13, 2, 4, KnownColor.Black);
            BottomBorder("p04", 0, 13, 2, 4, 0, KnownColor.Black);
            // The second integer of p21 and p22 is swapped: p21 passes 13 on top and 0 on the
            // bottom, while p22 passes 0 on top and 13 on the bottom. p22's bottom border also
            // passes 2 rather than 0 as its third integer.
            TopBorder("p21", 0, 13, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 13, 2, 2, 0, KnownColor.Black);
            // These three P01 calls repeat the p01 FormatRow, TopBorder and BottomBorder arguments
            // exactly, which keeps P01 consistent with p01 in formatting as well as in its cell
            // definitions.
            FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("P01", 0, 13, 0, 2, 0, KnownColor.Black);
        }
    }
}

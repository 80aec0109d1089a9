/*
 * Sets up the row layouts of the SAMKOSZTY report when Init runs. Each Rtf call pairs a template
 * name with one cell, giving it a text, date or number format, a font, an alignment, a flag and
 * three colours. The template names are plain strings shared by every later call, so renaming a
 * template means changing it in all of them. The x templates have three cells each in
 * DarkSlateGray, the p templates have thirteen each in black, and u10 has two. After every
 * template's cells are listed, the method sets margins and orientation, then spacing and borders
 * for some rows.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.SamochKoszty
{
    public partial class SAMKOSZTY : ReportBase
    {
        #region Public Methods

        /// <summary>
        /// Only registers layout through the ReportBase helpers. It reads no data and returns
        /// nothing, so the rows only come out as described if the report's other code uses these
        /// same name strings.
        /// </summary>
        public override void Init()
        {
            // Definicje ramek
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Each run of calls with the same name lists that row's cells from left to right. The
            // x rows use widths 37, 5 and 43, which total 85, and the same widths must be kept in
            // all five x templates for their columns to stay lined up.
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 is the same as x00 except that all three cells are left-aligned instead of
            // centred.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 differ only in the last cell, which x02 centres and x03 right-aligns.
            // Both right-align the wide first cell and left-align the narrow middle one.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x template whose cells all have the flag set to false. It is also
            // the only one given SeparatorBeforeFirstColumn further down.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 has no date cell. Its last three cells are 10, 12 and 33 wide, where the p2x and
            // p10 rows have a date cell followed by cells 14 and 36 wide.
            Rtf("p00", "14X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From the seventh cell onward p00 switches to Arial8, while its first six cells stay
            // Arial9.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "33X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The first ten cells of p21 use the same widths as p00: 14, 14, 2, 14, 12, 18, 3, 2,
            // 3 and 4. Every cell is left-aligned, and only the first cell has the flag off.
            Rtf("p21", "14X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The date format string is the same in every template that has a date cell, which is
            // the eleventh of thirteen.
            Rtf("p21", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "36X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 is a copy of p21 with one difference: its sixth cell, 18 wide, is right-aligned.
            // An edit to one of these two templates usually has to be made in the other as well.
            Rtf("p22", "14X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This right alignment is the only change from p21's cell list.
            Rtf("p22", "18X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "36X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 holds numbers in its fourth and fifth cells, where p21 has text cells 14 and 12
            // wide. From the sixth cell on it switches to Arial7.
            Rtf("p01", "14X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The text inside the braces follows .NET's three-section custom numeric pattern,
            // positive;negative;zero. Its zero section is a single space, so a value of 0 shows as
            // a blank instead of 0.00.
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The remaining cells of p01 use Arial7. The template ends with cells 14 and 31 wide,
            // not 14 and 36 like p21.
            Rtf("p01", "18X", Fonts.Arial7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial7, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "31X", Fonts.Arial7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 and p42 have the same formats, alignments and flags in all thirteen cells. They
            // differ only in font: p02 uses Arial9Bold for its first six cells, and p42 uses plain
            // Arial9.
            Rtf("p02", "14X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 has three numeric cells, the fourth to the sixth, all in the blank-for-zero
            // pattern. p01 has only two, with an 18-wide text cell sixth.
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "25X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the plain-font copy of p02, and it receives the same FormatRow and border
            // arguments below. Keep the two in step when changing widths or alignments.
            Rtf("p42", "14X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p42", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p42", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p42", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p42", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p42", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p42", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p42", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p42", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p42", "5X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p42", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p42", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p42", "25X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p10 has the same thirteen widths and the same date format as p21, but all its cells
            // are left-aligned.
            Rtf("p10", "14X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "14X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "2X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "14X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "12X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "18X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "2X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "4X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "14X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p10 only this last cell has the flag set to true. In p21 and p22 every cell
            // except the first has it.
            Rtf("p10", "36X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // u10 has just two centred cells, 18 and 37 wide, with the flag off. It is the other
            // template given SeparatorBeforeFirstColumn below.
            Rtf("u10", "18X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("u10", "37X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // margines dolny, lewy, górny, prawy
            MarginesInit(1, 1, 1, 1);

            // Orientacja

            Orientacja(true);

            // This is called for x04 and u10 only. Both pass false, and neither gets a FormatRow
            // call of its own later.
            SeparatorBeforeFirstColumn("x04", false);
            // Among the x rows, x01 is the only one given values in every numeric slot except the
            // second, which is 0 for every template formatted here. The third slot is 5 for all x
            // rows and 0 for all p rows.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The range 0 to 3 matches the three cells each x template defines. x01 is the only x
            // row given a top border.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 receive identical formatting, with only the third slot non-zero.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 keeps the trailing 2 that x01 has but uses 1 in the first slot, where x01 uses
            // 4.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // These arguments match x01's bottom border exactly, so x01 and x04 are the two x rows
            // underlined the same way.
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // u10 gets the separator setting but no FormatRow or border call in this method.
            SeparatorBeforeFirstColumn("u10", false);
            // p21 and p22 mirror each other. p21 has 3 in the fourth slot and 0 in the fifth, and
            // p22 the reverse, which matches p21 carrying the top border and p22 the bottom one.
            FormatRow("p21", 2, 0, 0, 3, 0, Fonts.CourierNew12, KnownColor.Black);  // * pierwsza czesc pliku
            // p22 also uses 1 in the first slot, where p21 uses 2.
            FormatRow("p22", 1, 0, 0, 0, 3, Fonts.CourierNew12, KnownColor.Black);  // * koniec pliku
            // p01, p02 and p42 receive identical FormatRow arguments, so changing one of these
            // lines without the others makes the one-card rows and the middle rows space
            // differently.
            FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);  // * pierwsza czesc pliku przypadek gdy mamy jedna karte z oplatami
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);  // * koniec pliku przypadek gdy mamy jedna karte z oplatami
            FormatRow("p42", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);  // * srodek pliku (gdy wiecej niz jedna karta
            // p10 uses 1 in both the fourth and fifth slots, while the other p rows use 3 or 0
            // there.
            FormatRow("p10", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);  // - czasami w srodku pliku
            // The range 0 to 13 matches the thirteen cells every p template defines. If cells are
            // added to or removed from a p template, this count and the ones below need to follow.
            TopBorder("p21", 0, 13, 2, 3, KnownColor.Black);
            // This uses the same 2 and 3 as p21's top border, so the block opened by p21 is closed
            // with a matching rule by p22.
            BottomBorder("p22", 0, 13, 2, 3, 0, KnownColor.Black);
            // p01 gets both a top and a bottom border. Its bottom uses 1 in the fourth argument,
            // where p02 and p42 use 2.
            TopBorder("p01", 0, 13, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, 13, 1, 3, 0, KnownColor.Black);
            // p02's borders match p42's exactly.
            TopBorder("p02", 0, 13, 0, 3, KnownColor.Black);
            BottomBorder("p02", 0, 13, 2, 3, 0, KnownColor.Black);
            // These are the same arguments as p02, in keeping with p42 being p02 without the bold
            // font.
            TopBorder("p42", 0, 13, 0, 3, KnownColor.Black);
            BottomBorder("p42", 0, 13, 2, 3, 0, KnownColor.Black);
        }

        #endregion
    }
}

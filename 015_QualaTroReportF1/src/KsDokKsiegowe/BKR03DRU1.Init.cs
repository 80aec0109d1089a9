/*
 * Sets up the print layout of the BKR03DRU1 report by overriding Init from ReportBase. It first
 * registers nine row styles, keyed by the strings p00 through p11, each with twelve Rtf entries.
 * Each entry gives a width or format code, a font, an alignment value, a flag and three colours.
 * It then sets margins and scale, and adds separators, row formatting and top and bottom borders
 * for some of those keys. The later calls find their rows only through the same string literals,
 * so a misspelt key is not caught by the compiler.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR03DRU1 : ReportBase
    {
        /// <summary>
        /// Init takes no arguments and returns nothing. All its effect lies in the state that the
        /// inherited ReportBase calls build up. The Rtf block comes first, and every later call
        /// names only keys already registered in it: p00, p01, p02, p03, p04, p05 and p07. There
        /// are no entries for p06, p08 or p09.
        /// </summary>
        public override void Init()
        {
            // In p00 every entry passes true, Arial8, justowanie32 and the colours Black, Black,
            // White. Only p00 and p07 begin with 3X where the other keys begin with 2X. The first
            // two p00 entries are identical.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Compared with p01 and p02, p00 uses 8X rather than 7X at position five, 2X rather
            // than 3X at positions seven and eight, and 15X rather than 13X at position ten.
            Rtf("p00", "10X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "16X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "18X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 and p02 carry the same twelve codes, fonts, alignments, flags and colours, and
            // below they also get identical borders. The second FormatRow argument (2 for p01, 1
            // for p02) is the only setting in Init that tells them apart.
            Rtf("p01", "2X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "16X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "2X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "16X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 is the first key to mix alignments: justowanie16, justowanie32, justowanie0 and
            // justowanie64 all appear. Its last two entries use a brace-wrapped pattern instead of
            // a width code.
            Rtf("p03", "2X", Fonts.Arial8, Alignment.justowanie16, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial8, Alignment.justowanie0, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions four and six switch to CourierNew8 with a Z suffix in place of Arial8 with
            // X. p05 and p07 repeat this pairing at the same two positions, and no Z code anywhere
            // is paired with an Arial font.
            Rtf("p03", "18Z", Fonts.CourierNew8, Alignment.justowanie16, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "18Z", Fonts.CourierNew8, Alignment.justowanie16, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.justowanie16, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Arial8, Alignment.justowanie16, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The text inside the braces has three semicolon-separated sections. They follow the
            // layout of a .NET custom numeric format: positive, negative with a leading minus, and
            // a zero section that is a single space, so in that reading a zero amount prints as a
            // blank. The same string recurs at positions eleven and twelve of p04, p05, p10 and
            // p11, so any change to amount formatting must be repeated in all ten places.
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.justowanie64, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.justowanie64, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // In p04 the first eight entries pass false and the last four pass true. That switch
            // at the ninth entry lines up with the 9 passed to TopBorder and BottomBorder for p04
            // further down. The last three entries use Arial8Bold, the only bold font in the
            // method.
            Rtf("p04", "2X", Fonts.Arial8, Alignment.justowanie32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.justowanie32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial8, Alignment.justowanie0, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "16X", Fonts.Arial8, Alignment.justowanie32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.justowanie16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "18X", Fonts.Arial8, Alignment.justowanie16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.justowanie32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.justowanie32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Position nine here is 9X with justowanie32. In p05 and p07 the same position uses
            // justowanie16.
            Rtf("p04", "9X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "13X", Fonts.Arial8Bold, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.justowanie64, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.justowanie64, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p05 has the same font and alignment as p03 at every position. It differs in passing
            // false for its first entry only, in using 16Z and 19Z where p03 has 18Z twice, and in
            // using 9X rather than 7X at position nine.
            Rtf("p05", "2X", Fonts.Arial8, Alignment.justowanie16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "9X", Fonts.Arial8, Alignment.justowanie0, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "16Z", Fonts.CourierNew8, Alignment.justowanie16, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "19Z", Fonts.CourierNew8, Alignment.justowanie16, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "9X", Fonts.Arial8, Alignment.justowanie16, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "13X", Fonts.Arial8, Alignment.justowanie16, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.justowanie64, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.justowanie64, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p07 keeps the Courier Z entries at positions four and six (18Z, 19Z). It passes
            // false everywhere except positions nine, eleven and twelve. Instead of amount
            // patterns it ends with plain 15X and 14X codes, so no amount column is declared for
            // this key.
            Rtf("p07", "3X", Fonts.Arial8, Alignment.justowanie16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.justowanie32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "9X", Fonts.Arial8, Alignment.justowanie0, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "18Z", Fonts.CourierNew8, Alignment.justowanie16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "7X", Fonts.Arial8, Alignment.justowanie32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "19Z", Fonts.CourierNew8, Alignment.justowanie16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.justowanie32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.justowanie32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This 8X entry at position nine is the first to pass true in p07, but position ten
            // goes back to false before the last two return to true.
            Rtf("p07", "8X", Fonts.Arial8, Alignment.justowanie16, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "13X", Fonts.Arial8, Alignment.justowanie16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "15X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "14X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p10 replaces the two Black colour arguments with CadetBlue and keeps White as the
            // last one. All its entries use Arial8 with X codes, including positions four and six,
            // where p03, p05 and p07 use Courier Z codes. Neither p10 nor p11 is named by any
            // later call in Init.
            Rtf("p10", "2X", Fonts.Arial8, Alignment.justowanie16, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p10", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p10", "9X", Fonts.Arial8, Alignment.justowanie0, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p10", "17X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p10", "7X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p10", "19X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p10", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p10", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p10", "9X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p10", "11X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.justowanie64, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.justowanie64, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            // p11 differs from p10 only in alignment. It uses justowanie32 at position one and
            // justowanie16 at positions five and six, where p10 has justowanie16 and justowanie32
            // respectively.
            Rtf("p11", "2X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p11", "9X", Fonts.Arial8, Alignment.justowanie0, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p11", "17X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p11", "7X", Fonts.Arial8, Alignment.justowanie16, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p11", "19X", Fonts.Arial8, Alignment.justowanie16, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p11", "9X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p11", "11X", Fonts.Arial8, Alignment.justowanie32, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.justowanie64, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.justowanie64, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            // margines
            MarginesInit(1, 5, 5, 2);

            // Skala and MarginesInit get only literal numbers, so the scale and margins of this
            // report are fixed inside Init and do not vary between runs.
            Skala(1, 90);

            // Only p00, p04 and p07 get a SeparatorBeforeFirstColumn call, all with false. The
            // other keys get no such call in this method.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p07", false);


            //Kolory
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The second FormatRow argument is the only one that varies between calls. Every call
            // passes 0, 0, 2, 2, CourierNew12 and Black, even though no Rtf entry above uses
            // CourierNew12.
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p03, p04, p05 and, further down, p07 all receive 4 as the second argument.
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // linia gorna
            TopBorder("p01", 0, 12, 0, 2, KnownColor.Black);
            // Linia dolna
            BottomBorder("p01", 0, 12, 0, 2, 0, KnownColor.Black);

            // Each TopBorder and BottomBorder pair for a key uses the same first three numbers and
            // the same colour, and BottomBorder takes one extra trailing 0. The upper value 12
            // equals the number of Rtf entries per key, which is worth checking if entries are
            // added or removed.
            TopBorder("p02", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 12, 0, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 12, 0, 2, 0, KnownColor.Black);
            // p04 is bordered from 9 to 12 instead of 0 to 12. p07 uses the same start of 9 below.
            TopBorder("p04", 9, 12, 0, 2, KnownColor.Black);
            BottomBorder("p04", 9, 12, 0, 2, 0, KnownColor.Black);
            TopBorder("p05", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p05", 0, 12, 0, 2, 0, KnownColor.Black);

            // Wiersze - formatowania
            FormatRow("p07", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p07 gets its FormatRow and borders last, after the other keys, with the same 9 to 12
            // range as p04. p00, p10 and p11 receive neither a FormatRow call nor borders in this
            // method.
            TopBorder("p07", 9, 12, 0, 2, KnownColor.Black);
            BottomBorder("p07", 9, 12, 0, 2, 0, KnownColor.Black);
        }


    }
}

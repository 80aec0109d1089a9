/*
 * Init builds the whole layout of this report from inherited ReportBase calls and keeps no state
 * of its own. It first registers ten column definitions for each of the row keys p00 to p09
 * through Rtf. Each call takes a format string, a font, an alignment, a flag and three KnownColor
 * values from System.Drawing. It then sets margins and scale, and turns off the separator before
 * the first column for seven keys. Last, it applies FormatRow and a matching
 * TopBorder/BottomBorder pair to the keys p01 to p06 and p09. The keys are registered in the order
 * p00 to p06, then p09, then p07 and p08, and that order has to be read as written.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokBankowe
{
    public partial class BKR05DRU1A : ReportBase
    {
        public override void Init()
        {
            // Every key gets exactly ten Rtf calls, so each block of ten lines belongs to one key.
            // In all of them the third colour is White. The first two colours are Black everywhere
            // except p07 and p08. A change to one block's column count leaves it out of step with
            // the other keys.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These two p00 calls are identical, and so are the last two of this block. Both
            // members of each pair must be kept, because each call is its own column entry in the
            // count of ten.
            Rtf("p00", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "17X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 ends with two right-aligned "13X" columns. p01 and p02 use "11X" in the same
            // places, and p03 to p08 use the numeric pattern there instead.
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 and p02 differ only in their first column's alignment, which is Center here and
            // Right in p02. Their columns 5 to 7 use the wider "18X"/"19X"/"19X" formats, where
            // p00 uses "17X" three times.
            Rtf("p01", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 repeats p01's layout apart from the first column's alignment. FormatRow further
            // down also gives it a second argument of 1, where p01 gets 2.
            Rtf("p02", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 is the first key whose last two columns use the numeric pattern. Its fourth
            // column is Justify, where the same position in p00 to p02 is Left.
            Rtf("p03", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Columns 5 to 7 of p03 switch to CourierNew7 with "Z"-suffixed formats, while every
            // other column here stays on Arial8. In p04 only column 5 keeps this font and format;
            // columns 6 and 7 return to Arial8 "19X".
            Rtf("p03", "20Z", Fonts.CourierNew7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "19Z", Fonts.CourierNew7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "22Z", Fonts.CourierNew7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only call in Init with an empty format string. In the other keys this
            // position holds a "2X" column.
            Rtf("p03", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The pattern has three sections separated by semicolons: positive, negative with a
            // leading minus, and a single space. This follows the .NET positive;negative;zero
            // section order, so a zero amount would print as blank. The same string is reused for
            // the last two columns of p03 to p08.
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 uses "3X" for columns 3 and 4, where p00 to p03 use "2X"/"4X". It is also the
            // first key whose first two columns are not bold.
            Rtf("p04", "2X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "20Z", Fonts.CourierNew7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05, p06, p09, p07 and p08 share one column layout: "10X", "1X", "18X", "3X", "3X",
            // "19X", "19X", "2X", then two last columns. They differ only in the bold flags, the
            // colours, and the last two formats of p09. In p05 the flag is true on columns 2, 5, 6
            // and 8.
            Rtf("p05", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "18X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p06 differs from p05 only in the flag on columns 2 and 5, which is false here. It
            // keeps true on columns 6 and 8.
            Rtf("p06", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "1X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "18X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p09 is registered before p07 and p08, even though its key number is higher. Its flag
            // is true only on column 8 and on the last two columns.
            Rtf("p09", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "1X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "18X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Unlike its siblings, p09 ends with right-aligned text formats "19X" and "20X" rather
            // than the numeric pattern.
            Rtf("p09", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "20X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p07 and p08 are the only keys that use CadetBlue, for both of their first two colour
            // arguments. Every one of their twenty calls passes false as the flag.
            Rtf("p07", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "1X", Fonts.Arial8, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "18X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // p08 is identical to p07, call for call. A later change to one of them will only keep
            // the two alike if it is copied to the other.
            Rtf("p08", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "1X", Fonts.Arial8, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "18X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // MarginesInit and Skala are called with literal values, in this order, after all keys
            // have been registered. Skala gets the same value, 100, for both of its arguments.
            MarginesInit(1, 5, 5, 2);
            Skala(100, 100);
            // The separator flag is set to false for p00 and p04 to p09, but not for p01 to p03.
            // Those three keep whatever ReportBase uses when this call is not made.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p05", false);
            SeparatorBeforeFirstColumn("p06", false);
            SeparatorBeforeFirstColumn("p09", false);
            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("p08", false);
            // FormatRow is applied to the same seven keys that get borders below: p01 to p06 and
            // p09. All of them use CourierNew12 and Black. The second argument is 2 for p01, 1 for
            // p02 and 4 for the rest. The fifth and sixth arguments are 2 for p01 to p04 and 3 for
            // p05, p06 and p09.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p09", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Each TopBorder is followed at once by a BottomBorder for the same key, with the same
            // first four arguments and an extra 0 before the colour. The fourth numeric argument,
            // 2 or 3, matches the value passed to FormatRow for that key.
            TopBorder("p01", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 10, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 10, 0, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 10, 0, 2, 0, KnownColor.Black);
            // p04 is the only key whose borders start with 4 instead of 0. Its third argument
            // stays at 10, like every other border call.
            TopBorder("p04", 4, 10, 0, 2, KnownColor.Black);
            BottomBorder("p04", 4, 10, 0, 2, 0, KnownColor.Black);
            TopBorder("p05", 0, 10, 0, 3, KnownColor.Black);
            BottomBorder("p05", 0, 10, 0, 3, 0, KnownColor.Black);
            TopBorder("p06", 0, 10, 0, 3, KnownColor.Black);
            BottomBorder("p06", 0, 10, 0, 3, 0, KnownColor.Black);
            // p09 is the only key whose border calls start with 8, and it closes the border setup.
            // p00, p07 and p08 get no FormatRow and no borders at all.
            TopBorder("p09", 8, 10, 0, 3, KnownColor.Black);
            BottomBorder("p09", 8, 10, 0, 3, 0, KnownColor.Black);
        }
    }
}

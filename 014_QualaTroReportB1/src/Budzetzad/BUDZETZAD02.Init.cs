/*
 * Registers a fixed formatting table for one report by calling inherited setup methods with
 * literal arguments only. No data is read and nothing is computed. Init first makes a consecutive
 * run of Rtf calls for each string key. It then calls Rozmiar and Skala once each, then attaches
 * row-level settings through SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder.
 * Every key passed to those later calls already appears in an earlier Rtf call. The five keys
 * ending in 00 (x00, p00, P00, e00, f00) get Rtf calls only. Init keeps no local state; every
 * effect goes through these calls.
 */
using System.Drawing;

namespace QualaTro.Report.B1.Budzetzad
{
    using QualaTro.Algor;
public partial class BUDZETZAD02 : ReportBase
{
/// <summary>
/// Overrides ReportBase.Init. Each argument is a literal, so every run produces the same table. The
/// Rtf block and the row-level block are tied only by equal key strings, so renaming a key in one
/// place and not the other leaves the two out of step.
/// </summary>
public override void Init() 
{
        // Keys x00 to x04 each get three Rtf calls with the formats 37X, 5X and 43X in that order,
        // all in CourierNew10 and DarkSlateGray. Within this group only the alignment and the
        // boolean vary. x00 is all Left and x01 all Right.
        Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        // x02 and x03 share the same 37X and 5X settings (Spaced, then Right) and differ only in
        // the 43X entry, which is Left for x02 and Spaced for x03.
        Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Spaced, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Spaced, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Spaced, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        // x04 is the only x key with false in the boolean position for all three entries. It is
        // also the key later passed to SeparatorBeforeFirstColumn, and it gets a BottomBorder with
        // the same integers as x01's.
        Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Spaced, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        // p21 and p22 use the six-format sequence 18X, 36X, 11X, 14X, 11X, 14X, so the 11X/14X
        // pair appears twice. They are the only keys using 36X. Every p21 entry is Arial10, Right
        // and Black.
        Rtf("p21", "18X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21", "36X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21", "11X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21", "14X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21", "11X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21", "14X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // The first p22 entry switches to Arial8 and Left alignment. Its other five entries repeat
        // p21's exactly.
        Rtf("p22", "18X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22", "36X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22", "11X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22", "14X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22", "11X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22", "14X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // p00 to p04, and P00 to P04 further down, share one six-entry layout: an 18X entry, a 38Y
        // or 38X entry, then four copies of the mask #### ### ##0.00 with Spaced alignment. p00 is
        // the Arial8 variant and the only p key in that size.
        Rtf("p00", "18X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p00", "38Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // p01 uses Arial9 for all six entries, with a regular-weight first entry.
        Rtf("p01", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // From p02 on, the first entry is Arial9Bold while the rest stay Arial9. The Rtf calls for
        // p02 and p03 are identical apart from the key, so those two rows differ only in their
        // border calls.
        Rtf("p02", "18X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "18X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // p04 matches p03 except that its second entry is 38X instead of 38Y.
        Rtf("p04", "18X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04", "38X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // p05 breaks the p pattern in several ways. It is Crimson instead of Black and uses 11X
        // entries in place of the four numeric masks. The boolean is false for its first four
        // entries and true for the last two, and only the last entry is Spaced. No P05 exists to
        // match it.
        Rtf("p05", "18X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
        Rtf("p05", "38X", Fonts.Arial9, Alignment.Left, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
        Rtf("p05", "11X", Fonts.Arial9, Alignment.Right, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
        Rtf("p05", "11X", Fonts.Arial9, Alignment.Right, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
        Rtf("p05", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
        Rtf("p05", "11X", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
        // P00 to P04 repeat the Rtf arguments of p00 to p04 entry for entry, with only the key
        // changed to upper case. The two sets diverge later: the P rows get different FormatRow
        // integers and no border calls.
        Rtf("P00", "18X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P00", "38Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P01", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P01", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P02", "18X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P02", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P03", "18X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P03", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P04", "18X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P04", "38X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // e00 to e03 each get ten entries in one order: 1X, 3X, ######, #####, 11X, 26X, 14X, ####
        // ### ##0.00, 2X, 25X. For e00 to e02 the boolean runs false, false, false, true, false,
        // true, true, true, false, true. Each e key takes its own color, repeated in the first two
        // color arguments.
        Rtf("e00", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e00", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e00", "######", Fonts.Arial8, Alignment.Spaced, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e00", "#####", Fonts.Arial8, Alignment.Spaced, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e00", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e00", "26X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e00", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e00", "#### ### ##0.00", Fonts.Arial8, Alignment.Spaced, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e00", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e00", "25X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        // e01 matches e00 except for the font, which is Arial9 instead of Arial8.
        Rtf("e01", "1X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e01", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e01", "######", Fonts.Arial9, Alignment.Spaced, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e01", "#####", Fonts.Arial9, Alignment.Spaced, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e01", "11X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e01", "26X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e01", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e01", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e01", "2X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        Rtf("e01", "25X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
        // e02 repeats e01 with DeepPink in place of DarkRed.
        Rtf("e02", "1X", Fonts.Arial9, Alignment.Left, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
        Rtf("e02", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
        Rtf("e02", "######", Fonts.Arial9, Alignment.Spaced, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
        Rtf("e02", "#####", Fonts.Arial9, Alignment.Spaced, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
        Rtf("e02", "11X", Fonts.Arial9, Alignment.Left, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
        Rtf("e02", "26X", Fonts.Arial9, Alignment.Left, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
        Rtf("e02", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
        Rtf("e02", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
        Rtf("e02", "2X", Fonts.Arial9, Alignment.Left, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
        Rtf("e02", "25X", Fonts.Arial9, Alignment.Left, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
        // e03 uses Arial7 and DarkSlateBlue. It sets the boolean to false for 26X, 14X and the
        // numeric mask, so only its ##### and 25X entries carry true.
        Rtf("e03", "1X", Fonts.Arial7, Alignment.Left, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
        Rtf("e03", "3X", Fonts.Arial7, Alignment.Left, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
        Rtf("e03", "######", Fonts.Arial7, Alignment.Spaced, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
        Rtf("e03", "#####", Fonts.Arial7, Alignment.Spaced, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
        Rtf("e03", "11X", Fonts.Arial7, Alignment.Left, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
        Rtf("e03", "26X", Fonts.Arial7, Alignment.Left, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
        Rtf("e03", "14X", Fonts.Arial7, Alignment.Left, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
        Rtf("e03", "#### ### ##0.00", Fonts.Arial7, Alignment.Spaced, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
        Rtf("e03", "2X", Fonts.Arial7, Alignment.Left, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
        Rtf("e03", "25X", Fonts.Arial7, Alignment.Left, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
        // f00 to f02 use the same ten formats as the e keys but swap two positions: the numeric
        // mask comes seventh and 14X eighth. Both entries keep true in the boolean, so the boolean
        // sequence by position matches e00's.
        Rtf("f00", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f00", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f00", "######", Fonts.Arial8, Alignment.Spaced, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f00", "#####", Fonts.Arial8, Alignment.Spaced, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f00", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f00", "26X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f00", "#### ### ##0.00", Fonts.Arial8, Alignment.Spaced, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f00", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f00", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f00", "25X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        // f01 differs from f00 only in using Arial9 instead of Arial8.
        Rtf("f01", "1X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f01", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f01", "######", Fonts.Arial9, Alignment.Spaced, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f01", "#####", Fonts.Arial9, Alignment.Spaced, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f01", "11X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f01", "26X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f01", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f01", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f01", "2X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("f01", "25X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        // f02 repeats f01 with MediumVioletRed as its color.
        Rtf("f02", "1X", Fonts.Arial9, Alignment.Left, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
        Rtf("f02", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
        Rtf("f02", "######", Fonts.Arial9, Alignment.Spaced, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
        Rtf("f02", "#####", Fonts.Arial9, Alignment.Spaced, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
        Rtf("f02", "11X", Fonts.Arial9, Alignment.Left, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
        Rtf("f02", "26X", Fonts.Arial9, Alignment.Left, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
        Rtf("f02", "#### ### ##0.00", Fonts.Arial9, Alignment.Spaced, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
        Rtf("f02", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
        Rtf("f02", "2X", Fonts.Arial9, Alignment.Left, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
        Rtf("f02", "25X", Fonts.Arial9, Alignment.Left, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
        // Rozmiar and Skala are each called once, after every Rtf registration and before any
        // row-level call, with the literals 0, 0 and 1, 93.
        Rozmiar(0, 0);
        Skala(1, 93);
        // Only x04 is passed here, together with false.
        SeparatorBeforeFirstColumn("x04", false);
        // FormatRow takes a key, five integers, a font and a color. For the x rows the third
        // integer is 5 and the font is CourierNew10, the same font their Rtf entries use. x01 is
        // the only x row with a nonzero fourth integer.
        FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
        // TopBorder takes four integers before the color, and BottomBorder takes five. x01 is the
        // only x key with a TopBorder.
        TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
        BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
        // x02 and x03 receive identical FormatRow arguments, matching their identical 37X and 5X
        // Rtf entries.
        FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
        FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
        FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
        // This uses the same five integers as x01's BottomBorder: 0, 3, 1, 2, 0.
        BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
        // The p rows all use CourierNew12 and Black here, although their Rtf entries use Arial
        // fonts. The second and third integers are 0 in every p row.
        FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        // p02, p03 and p04 share the arguments 1, 0, 0, 3, 5. These three are the only rows with 3
        // and 5 in the last two positions.
        FormatRow("p02", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p03", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p04", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p05", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        // p21 is the only row in this method whose first FormatRow integer is 2.
        FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        // p01's TopBorder is the only p border with 0 as its second integer. Every other p border
        // passes 6 there.
        TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
        BottomBorder("p01", 0, 6, 1, 2, 0, KnownColor.Black);
        // p02 uses 1 as its third border integer where p03 and p04 use 2. Its BottomBorder also
        // ends in 2 rather than 3.
        TopBorder("p02", 0, 6, 1, 4, KnownColor.Black);
        BottomBorder("p02", 0, 6, 1, 4, 2, KnownColor.Black);
        // p03 and p04 receive identical top and bottom border values, so together with their
        // identical FormatRow calls, their setup differs only in p04's 38X Rtf entry.
        TopBorder("p03", 0, 6, 2, 4, KnownColor.Black);
        BottomBorder("p03", 0, 6, 2, 4, 3, KnownColor.Black);
        TopBorder("p04", 0, 6, 2, 4, KnownColor.Black);
        BottomBorder("p04", 0, 6, 2, 4, 3, KnownColor.Black);
        // p05 gets a BottomBorder but no TopBorder. Its first integer is 5, the only nonzero first
        // integer among all the border calls.
        BottomBorder("p05", 5, 6, 2, 2, 0, KnownColor.Black);
        // p21 and p22 receive identical border values: 0, 6, 2, 2 on top and 0, 6, 2, 2, 0 below.
        TopBorder("p21", 0, 6, 2, 2, KnownColor.Black);
        BottomBorder("p21", 0, 6, 2, 2, 0, KnownColor.Black);
        TopBorder("p22", 0, 6, 2, 2, KnownColor.Black);
        BottomBorder("p22", 0, 6, 2, 2, 0, KnownColor.Black);
        // The P rows reuse the first FormatRow integer of their p counterparts (0 for P01, 1 for
        // P02 to P04) but pass zero for all the others. Since they get no border calls, this block
        // holds everything that separates them from the p rows.
        FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("P02", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("P03", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("P04", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        // e01 to e03 receive zeros for every integer, together with CourierNew12 and Black,
        // whatever colors their Rtf entries carry. e00 gets no row-level call.
        FormatRow("e01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("e02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("e03", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        // f01 and f02 get the same all-zero settings as the e rows. As with every 00 key, f00
        // shows that a key registered only through Rtf receives no row-level settings from this
        // method.
        FormatRow("f01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("f02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
}
}
}

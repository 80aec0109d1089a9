/*
 * Configures the report in its Init override using only calls inherited from ReportBase. A long
 * run of Rtf calls gives each string-keyed row (x00–x04, p21/p22, p00–p05, P00–P04, e00–e03,
 * f00–f02) an ordered list of entries. Each entry has a pattern string such as "37X" or "#### ###
 * ##0.00", an Algor font, an alignment, a true/false flag and, for some rows, a KnownColor.
 * Rozmiar, Skala and SeparatorBeforeFirstColumn are then called once each, followed by FormatRow,
 * TopBorder and BottomBorder calls that name many of the same keys. Rows are linked across all
 * these calls only by identical key strings, so renaming a key means editing every call that names
 * it.
 */
using System.Drawing;

namespace QualaTro.Report.B1.BudzetKontrola
{
	public partial class BZAR01DRUBP : QualaTro.Algor.ReportBase { public override void Init(){ 

//==================================================================================

		
base.Rtf("x00", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, true, KnownColor.DarkSlateGray);
// x00 gets three entries in the fixed order "37X", "5X", "43X", all centred, flagged true and
// coloured DarkSlateGray. x01–x04 below keep that order, font and colour, and differ only in
// alignment and, for x04, the flag.
base.Rtf("x00",  "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, true, KnownColor.DarkSlateGray);
base.Rtf("x00", "43X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, true, KnownColor.DarkSlateGray);

// x01 repeats x00 with every entry left-aligned.
base.Rtf("x01", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, KnownColor.DarkSlateGray);
base.Rtf("x01",  "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, KnownColor.DarkSlateGray);
base.Rtf("x01", "43X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, KnownColor.DarkSlateGray);

// x02 mixes alignments by position: right for the 37X entry, left for 5X and centre for 43X.
base.Rtf("x02", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true, KnownColor.DarkSlateGray);
base.Rtf("x02",  "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, KnownColor.DarkSlateGray);
base.Rtf("x02", "43X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, true, KnownColor.DarkSlateGray);

// x03 matches x02 except that its last entry is right-aligned instead of centred.
base.Rtf("x03", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true, KnownColor.DarkSlateGray);
base.Rtf("x03",  "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, KnownColor.DarkSlateGray);
base.Rtf("x03", "43X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true, KnownColor.DarkSlateGray);

// x04 is the only x row whose entries pass false as the flag; it is also the key handed to
// SeparatorBeforeFirstColumn further down.
base.Rtf("x04", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, false, KnownColor.DarkSlateGray);
base.Rtf("x04",  "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, false, KnownColor.DarkSlateGray);
base.Rtf("x04", "43X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, false, KnownColor.DarkSlateGray);

//==================================================================================

base.Rtf("p21", "18X", Algor.Fonts.Arial10, Algor.Alignment.Left, true);
// p21 uses Arial10, left-aligned, true-flagged entries throughout. Its "11X" and "14X" pair
// appears twice with identical arguments, so only the position in the sequence tells the copies
// apart.
base.Rtf("p21", "36X", Algor.Fonts.Arial10, Algor.Alignment.Left, true);
base.Rtf("p21", "11X", Algor.Fonts.Arial10, Algor.Alignment.Left, true);
base.Rtf("p21", "14X", Algor.Fonts.Arial10, Algor.Alignment.Left, true);
base.Rtf("p21", "11X", Algor.Fonts.Arial10, Algor.Alignment.Left, true);
base.Rtf("p21", "14X", Algor.Fonts.Arial10, Algor.Alignment.Left, true);

// p22 differs from p21 only in its first entry, which switches to Arial8 and centre alignment.
base.Rtf("p22", "18X", Algor.Fonts.Arial8 , Algor.Alignment.Center, true);
base.Rtf("p22", "36X", Algor.Fonts.Arial10, Algor.Alignment.Left, true);
base.Rtf("p22", "11X", Algor.Fonts.Arial10, Algor.Alignment.Left, true);
base.Rtf("p22", "14X", Algor.Fonts.Arial10, Algor.Alignment.Left, true);
base.Rtf("p22", "11X", Algor.Fonts.Arial10, Algor.Alignment.Left, true);
base.Rtf("p22", "14X", Algor.Fonts.Arial10, Algor.Alignment.Left, true);

// p00 has two centred leading entries ("18X", "38Y") followed by four right-aligned copies of the
// same "#### ### ##0.00" pattern, all in Arial8 and flagged true.
base.Rtf("p00", "18X",         Algor.Fonts.Arial8 , Algor.Alignment.Center, true);
base.Rtf("p00", "38Y",         Algor.Fonts.Arial8 , Algor.Alignment.Center, true);
base.Rtf("p00", "#### ### ##0.00", Algor.Fonts.Arial8 , Algor.Alignment.Right , true);
base.Rtf("p00", "#### ### ##0.00", Algor.Fonts.Arial8 , Algor.Alignment.Right , true);
base.Rtf("p00", "#### ### ##0.00", Algor.Fonts.Arial8 , Algor.Alignment.Right , true);
base.Rtf("p00", "#### ### ##0.00", Algor.Fonts.Arial8 , Algor.Alignment.Right , true);

// p01 is p00 with Arial9 in place of Arial8 on every entry.
base.Rtf("p01", "18X",         Algor.Fonts.Arial9 , Algor.Alignment.Center, true);
base.Rtf("p01", "38Y",         Algor.Fonts.Arial9 , Algor.Alignment.Center, true);
base.Rtf("p01", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("p01", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("p01", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("p01", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);

// p02 differs from p01 only by the bold font on its first entry.
base.Rtf("p02", "18X",         Algor.Fonts.Arial9Bold, Algor.Alignment.Center, true);
base.Rtf("p02", "38Y",         Algor.Fonts.Arial9 , Algor.Alignment.Center, true);
base.Rtf("p02", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("p02", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("p02", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("p02", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);


// p03 repeats p02's arguments exactly.
base.Rtf("p03", "18X",         Algor.Fonts.Arial9Bold, Algor.Alignment.Center, true);
base.Rtf("p03", "38Y",         Algor.Fonts.Arial9 , Algor.Alignment.Center, true);
base.Rtf("p03", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("p03", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("p03", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("p03", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);

// p04 matches p03 except that its second pattern is "38X" rather than "38Y".
base.Rtf("p04", "18X",         Algor.Fonts.Arial9Bold, Algor.Alignment.Center, true);
base.Rtf("p04", "38X",         Algor.Fonts.Arial9 , Algor.Alignment.Center, true);
base.Rtf("p04", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("p04", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("p04", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("p04", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);

// p05 has no "#### ### ##0.00" entries: after "18X" and "38X" come four "11X" entries, all in
// Crimson. The flag is false for the first four entries and true for the last two, and the final
// entry is the only right-aligned one.
base.Rtf("p05", "18X",         Algor.Fonts.Arial9Bold,   Algor.Alignment.Center, false, KnownColor.Crimson);
base.Rtf("p05", "38X",         Algor.Fonts.Arial9 , Algor.Alignment.Center, false, KnownColor.Crimson);
base.Rtf("p05", "11X",         Algor.Fonts.Arial9 , Algor.Alignment.Left  , false, KnownColor.Crimson);
base.Rtf("p05", "11X",         Algor.Fonts.Arial9 , Algor.Alignment.Left  , false, KnownColor.Crimson);
base.Rtf("p05", "11X",         Algor.Fonts.Arial9 , Algor.Alignment.Left  ,  true, KnownColor.Crimson);
base.Rtf("p05", "11X",         Algor.Fonts.Arial9 , Algor.Alignment.Right ,  true, KnownColor.Crimson);

//==================================================================================

base.Rtf("P00", "18X", Algor.Fonts.Arial8 , Algor.Alignment.Center, true);
// P00–P04 repeat the arguments of p00–p04 call for call, including "38X" only in the fourth row.
// Their keys differ from those rows only by the capital letter.
base.Rtf("P00", "38Y", Algor.Fonts.Arial8, Algor.Alignment.Center, true);
base.Rtf("P00", "#### ### ##0.00", Algor.Fonts.Arial8 , Algor.Alignment.Right , true);
base.Rtf("P00", "#### ### ##0.00", Algor.Fonts.Arial8 , Algor.Alignment.Right , true);
base.Rtf("P00", "#### ### ##0.00", Algor.Fonts.Arial8 , Algor.Alignment.Right , true);
base.Rtf("P00", "#### ### ##0.00", Algor.Fonts.Arial8 , Algor.Alignment.Right , true);

base.Rtf("P01", "18X", Algor.Fonts.Arial9 , Algor.Alignment.Center, true);
base.Rtf("P01", "38Y", Algor.Fonts.Arial9, Algor.Alignment.Center, true);
base.Rtf("P01", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("P01", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("P01", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("P01", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);

// As with p02, the bold first entry is the only change P02 makes to P01.
base.Rtf("P02", "18X", Algor.Fonts.Arial9Bold, Algor.Alignment.Center, true);
base.Rtf("P02", "38Y", Algor.Fonts.Arial9, Algor.Alignment.Center, true);
base.Rtf("P02", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("P02", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("P02", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("P02", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);

base.Rtf("P03", "18X", Algor.Fonts.Arial9Bold, Algor.Alignment.Center, true);
base.Rtf("P03", "38Y", Algor.Fonts.Arial9, Algor.Alignment.Center, true);
base.Rtf("P03", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("P03", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("P03", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("P03", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);

// Unlike p04, P04 gets no TopBorder or BottomBorder call below; its FormatRow call is the only
// later one naming it.
base.Rtf("P04", "18X", Algor.Fonts.Arial9Bold, Algor.Alignment.Center, true);
base.Rtf("P04", "38X", Algor.Fonts.Arial9 , Algor.Alignment.Center, true);
base.Rtf("P04", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("P04", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("P04", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);
base.Rtf("P04", "#### ### ##0.00", Algor.Fonts.Arial9 , Algor.Alignment.Right , true);

//==================================================================================

base.Rtf("e00", "1X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkRed);
// e00 has ten entries in a fixed sequence: "1X", "3X", two digit-only patterns, "11X", "26X",
// "14X", the "#### ### ##0.00" pattern, then "2X" and "25X". All of them use Arial9 in DarkRed.
base.Rtf("e00", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkRed);
base.Rtf("e00", "######", Algor.Fonts.Arial9, Algor.Alignment.Right , false, KnownColor.DarkRed);
base.Rtf("e00", "#####", Algor.Fonts.Arial9, Algor.Alignment.Right , true, KnownColor.DarkRed);
base.Rtf("e00", "11X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkRed);
base.Rtf("e00", "26X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DarkRed);
base.Rtf("e00", "14X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DarkRed);
base.Rtf("e00", "#### ### ##0.00", Algor.Fonts.Arial9, Algor.Alignment.Right , true, KnownColor.DarkRed);
base.Rtf("e00", "2X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkRed);
base.Rtf("e00", "25X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DarkRed);

// e01 repeats e00 argument for argument.
base.Rtf("e01", "1X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkRed);
base.Rtf("e01", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkRed);
base.Rtf("e01", "######", Algor.Fonts.Arial9, Algor.Alignment.Right , false, KnownColor.DarkRed);
base.Rtf("e01", "#####", Algor.Fonts.Arial9, Algor.Alignment.Right , true, KnownColor.DarkRed);
base.Rtf("e01", "11X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkRed);
base.Rtf("e01", "26X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DarkRed);
base.Rtf("e01", "14X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DarkRed);
base.Rtf("e01", "#### ### ##0.00", Algor.Fonts.Arial9, Algor.Alignment.Right , true, KnownColor.DarkRed);
base.Rtf("e01", "2X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkRed);
base.Rtf("e01", "25X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DarkRed);

// e02 keeps e00's patterns, alignments and flags but colours every entry DeepPink.
base.Rtf("e02", "1X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DeepPink);
base.Rtf("e02", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DeepPink);
base.Rtf("e02", "######", Algor.Fonts.Arial9, Algor.Alignment.Right , false, KnownColor.DeepPink);
base.Rtf("e02", "#####", Algor.Fonts.Arial9, Algor.Alignment.Right , true, KnownColor.DeepPink);
base.Rtf("e02", "11X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DeepPink);
base.Rtf("e02", "26X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DeepPink);
base.Rtf("e02", "14X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DeepPink);
base.Rtf("e02", "#### ### ##0.00", Algor.Fonts.Arial9, Algor.Alignment.Right , true, KnownColor.DeepPink);
base.Rtf("e02", "2X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DeepPink);
base.Rtf("e02", "25X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DeepPink);

// e03 switches to Arial7 in DarkSlateBlue and passes false for the 26X, 14X and "#### ### ##0.00"
// entries. That leaves "#####" and "25X" as its only entries flagged true.
base.Rtf("e03", "1X", Algor.Fonts.Arial7, Algor.Alignment.Center, false, KnownColor.DarkSlateBlue);
base.Rtf("e03", "3X", Algor.Fonts.Arial7, Algor.Alignment.Center, false, KnownColor.DarkSlateBlue);
base.Rtf("e03", "######", Algor.Fonts.Arial7, Algor.Alignment.Right , false, KnownColor.DarkSlateBlue);
base.Rtf("e03", "#####", Algor.Fonts.Arial7, Algor.Alignment.Right , true, KnownColor.DarkSlateBlue);
base.Rtf("e03", "11X", Algor.Fonts.Arial7, Algor.Alignment.Center, false, KnownColor.DarkSlateBlue);
base.Rtf("e03", "26X", Algor.Fonts.Arial7, Algor.Alignment.Center, false, KnownColor.DarkSlateBlue);
base.Rtf("e03", "14X", Algor.Fonts.Arial7, Algor.Alignment.Center, false, KnownColor.DarkSlateBlue);
base.Rtf("e03", "#### ### ##0.00", Algor.Fonts.Arial7, Algor.Alignment.Right , false, KnownColor.DarkSlateBlue);
base.Rtf("e03", "2X", Algor.Fonts.Arial7, Algor.Alignment.Center, false, KnownColor.DarkSlateBlue);
base.Rtf("e03", "25X", Algor.Fonts.Arial7, Algor.Alignment.Center, true, KnownColor.DarkSlateBlue);

// f00 has the same ten entries as e00 except that the seventh and eighth are swapped, putting
// "#### ### ##0.00" before "14X". It is coloured DarkSlateGray. Moving calls within a group
// changes the position each setting is given, so this order has to be kept.
base.Rtf("f00", "1X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkSlateGray);
base.Rtf("f00", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkSlateGray);
base.Rtf("f00", "######", Algor.Fonts.Arial9, Algor.Alignment.Right , false, KnownColor.DarkSlateGray);
base.Rtf("f00", "#####", Algor.Fonts.Arial9, Algor.Alignment.Right , true, KnownColor.DarkSlateGray);
base.Rtf("f00", "11X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkSlateGray);
base.Rtf("f00", "26X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DarkSlateGray);
base.Rtf("f00", "#### ### ##0.00", Algor.Fonts.Arial9, Algor.Alignment.Right , true, KnownColor.DarkSlateGray);
base.Rtf("f00", "14X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DarkSlateGray);
base.Rtf("f00", "2X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkSlateGray);
base.Rtf("f00", "25X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DarkSlateGray);

// f01 repeats f00 exactly.
base.Rtf("f01", "1X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkSlateGray);
base.Rtf("f01", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkSlateGray);
base.Rtf("f01", "######", Algor.Fonts.Arial9, Algor.Alignment.Right , false, KnownColor.DarkSlateGray);
base.Rtf("f01", "#####", Algor.Fonts.Arial9, Algor.Alignment.Right , true, KnownColor.DarkSlateGray);
base.Rtf("f01", "11X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkSlateGray);
base.Rtf("f01", "26X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DarkSlateGray);
base.Rtf("f01", "#### ### ##0.00", Algor.Fonts.Arial9, Algor.Alignment.Right , true, KnownColor.DarkSlateGray);
base.Rtf("f01", "14X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DarkSlateGray);
base.Rtf("f01", "2X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.DarkSlateGray);
base.Rtf("f01", "25X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.DarkSlateGray);

// f02 is f00 recoloured MediumVioletRed, with the same swapped seventh and eighth entries.
base.Rtf("f02", "1X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.MediumVioletRed);
base.Rtf("f02", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.MediumVioletRed);
base.Rtf("f02", "######", Algor.Fonts.Arial9, Algor.Alignment.Right , false, KnownColor.MediumVioletRed);
base.Rtf("f02", "#####", Algor.Fonts.Arial9, Algor.Alignment.Right , true, KnownColor.MediumVioletRed);
base.Rtf("f02", "11X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.MediumVioletRed);
base.Rtf("f02", "26X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.MediumVioletRed);
base.Rtf("f02", "#### ### ##0.00", Algor.Fonts.Arial9, Algor.Alignment.Right , true, KnownColor.MediumVioletRed);
base.Rtf("f02", "14X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.MediumVioletRed);
base.Rtf("f02", "2X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.MediumVioletRed);
base.Rtf("f02", "25X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.MediumVioletRed);


//==================================================================================

Rozmiar(0, 0); Skala(1, 95);
// The x04 key named here is the row whose Rtf entries were all given false as the flag. The
// Rozmiar and Skala call on the line above comes after every Rtf call and before any FormatRow
// call.
SeparatorBeforeFirstColumn("x04", false);


   //---------- HEADER ---------- 

//----------------------------------------

FormatRow("x01", 4, 0, 5, 4, 2, Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);

// The x01 border calls pass DarkSlateGray explicitly, the same colour given to the row's entries
// and to its FormatRow call.
TopBorder   ("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);  // 4 == 1 + 2 + 1
// x01 is the only x row given a TopBorder call; x04 gets a BottomBorder call with exactly the
// arguments used here.
BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

// x02 and x03 share identical FormatRow arguments, all zero except the third, which is 5 as on
// every x row.
FormatRow("x02", 0, 0, 5, 0, 0, Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
FormatRow("x03", 0, 0, 5, 0, 0, Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);

// x04's FormatRow differs from x01's in its first and fourth arguments: 1 and 0 instead of 4 and
// 4.
FormatRow("x04", 1, 0, 5, 0, 2, Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

//----------------------------------------
// CIĄG DALSZY GRUP/NATUR KOSZTÓW

FormatRow("p01", 0, 0, 0, 2, 2, Algor.Fonts.CourierNew12);
// From here on, FormatRow is given CourierNew12 and no colour, while these rows' entries were set
// in Arial fonts above. p02–p04 share the arguments 1, 0, 0, 3, 5, and p01 and p05 pass 2, 2 in
// the last two slots.
FormatRow("p02", 1, 0, 0, 3, 5, Algor.Fonts.CourierNew12);
FormatRow("p03", 1, 0, 0, 3, 5, Algor.Fonts.CourierNew12);
FormatRow("p04", 1, 0, 0, 3, 5, Algor.Fonts.CourierNew12);
FormatRow("p05", 1, 0, 0, 2, 2, Algor.Fonts.CourierNew12);

// Among the p rows, p21 is the only one with 2 as its first FormatRow argument.
FormatRow("p21", 2, 0, 0, 2, 2, Algor.Fonts.CourierNew12);
FormatRow("p22", 1, 0, 0, 2, 2, Algor.Fonts.CourierNew12);

// p01's TopBorder is the only one in this block with 0 in the second slot; every other TopBorder
// here passes 6.
TopBorder("p01", 0, 0, 0, 2);  // 1 + 1
BottomBorder("p01", 0, 6, 1, 2, 0);  

TopBorder   ("p02", 0, 6, 1, 4);  // 1 + 2 + 1
BottomBorder("p02", 0, 6, 1, 4, 2);  

// p03 and p04 receive identical TopBorder and BottomBorder arguments, just as their Rtf entries
// differ in only one pattern.
TopBorder   ("p03", 0, 6, 2, 4);  // 2 + 2
BottomBorder("p03", 0, 6, 2, 4, 3);  // 2 + 2 + 1

TopBorder   ("p04", 0, 6, 2, 4);  // 2 + 2
BottomBorder("p04", 0, 6, 2, 4, 3); // 2 + 2 + 1

// p05 gets a BottomBorder call only, and its first argument is 5, whereas every other p border
// call passes 0.
BottomBorder("p05", 5, 6, 2, 2, 0);  // 2 + 2

// p21 and p22 use the same TopBorder and BottomBorder arguments, and their BottomBorder ends in 0
// as for p01 and p05.
TopBorder   ("p21", 0, 6, 2, 2);  // 2 + 2
BottomBorder("p21", 0, 6, 2, 2, 0);  

TopBorder   ("p22", 0, 6, 2, 2);  // 2 + 2
BottomBorder("p22", 0, 6, 2, 2, 0);  

//----------------------------------------


FormatRow("P01", 0, 0, 0, 0, 0, Algor.Fonts.CourierNew12);
// P02–P04 share the same FormatRow arguments, and P01 differs only by 0 in the first slot.
FormatRow("P02", 1, 0, 0, 0, 0, Algor.Fonts.CourierNew12);
FormatRow("P03", 1, 0, 0, 0, 0, Algor.Fonts.CourierNew12);
FormatRow("P04", 1, 0, 0, 0, 0, Algor.Fonts.CourierNew12);

//----------------------------------------

FormatRow("e01", 0, 0, 0, 0, 0, Algor.Fonts.CourierNew12);
// e01–e03 get all-zero numeric arguments with CourierNew12, the same as the P01 call.
FormatRow("e02", 0, 0, 0, 0, 0, Algor.Fonts.CourierNew12);
FormatRow("e03", 0, 0, 0, 0, 0, Algor.Fonts.CourierNew12);

// f01 and f02 take exactly the arguments of the e rows above.
FormatRow("f01", 0, 0, 0, 0, 0, Algor.Fonts.CourierNew12);
FormatRow("f02", 0, 0, 0, 0, 0, Algor.Fonts.CourierNew12);

//----------------------------------------

}}}

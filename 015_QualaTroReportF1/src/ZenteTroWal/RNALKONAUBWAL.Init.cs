/*
 * Sets up this report's row styles by overriding ReportBase.Init, and returns nothing: everything
 * it does goes through inherited methods and whatever state they keep. It first registers runs of
 * Rtf entries under short string keys: x00–x04, p00–p30, P00–P11, c01 and the w keys. Each entry
 * gives a format pattern, a font, an alignment, a flag and three colours. It then calls Rozmiar
 * and Skala once. Finally it applies FormatRow, SeparatorBeforeFirstColumn and
 * TopBorder/BottomBorder to some of those keys, matching them by the same literals. A key renamed
 * in one place and not the other no longer lines up.
 */
using QualaTro.Report.F1.ZenteTroWal;
using QualaTro.Algor;
using System.Drawing;
namespace QualaTro.Report.F1.ZenteTroWal
{
    public partial class RNALKONAUBWAL : ReportBase
    {
        #region Predefined Rtf elements

        /// <summary> Init rtf parameters</summary>
        public override void Init()
        {
            // The x keys x00 through x04 each get three entries, always in the order 37X, 5X, 43X.
            // They all use Tahoma10, with DarkSlateGray for the first two colours and White for
            // the third. Between x keys only the alignment and the flag change, so an edited
            // pattern in one x key would make it differ from the other four.
            Rtf("x00", "37X",Fonts.Tahoma10, Alignment.HCENTER, true,KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.HCENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.HCENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 is the left-aligned variant of x00. It is also the only x key that later gets
            // both a TopBorder and a BottomBorder call.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.HLEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.HLEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.HLEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 mixes its alignments, right, left, then centre, and keeps the flag true for all
            // three entries.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.HRIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.HLEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.HCENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 differs from x02 only in its third entry, which is right-aligned instead of
            // centred.
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.HRIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.HLEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.HRIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 sets the flag false on all three entries, where x00–x03 set it true. Below, x04
            // is the x key passed to SeparatorBeforeFirstColumn, and it gets a BottomBorder with
            // no TopBorder.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.HRIGHT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.HCENTER, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.HCENTER, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 registers nine centred Arial9 entries with the patterns 9X, 15X, 12X, 14X, 8X,
            // 4X, 10X, 10X, 4X. Most other p keys use a 10X, 19X, 14X, 16X sequence instead. P00
            // further down repeats p00 exactly, and neither key gets a FormatRow or border call
            // here.
            Rtf("p00", "9X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The eighth entry is the only one in p00 with the flag false. p21 and p22 also set
            // false at this same position.
            Rtf("p00", "10X", Fonts.Arial9, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p21 registers nine Arial9 entries, left-aligned except the centred last one. The
            // pattern sequence is 10X, 19X, 14X, 16X, 10X, 4X, 12X, 12X, 4X.
            Rtf("p21", "10X", Fonts.Arial9, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "19X", Fonts.Arial9, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial9, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial9, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial9, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial9, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial9, Alignment.HLEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The closing 4X entry is centred, unlike the eight left-aligned entries before it.
            // p22 ends the same way.
            Rtf("p21", "4X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 repeats p21 entry for entry. The two keys differ only below: FormatRow starts
            // with 1 for p22 and 2 for p21, and the second number of their top and bottom borders
            // is swapped (9 and 0 for p21, 0 and 9 for p22).
            Rtf("p22", "10X", Fonts.Arial9, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "19X", Fonts.Arial9, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial9, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial9, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial9, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial9, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial9, Alignment.HLEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p01 the first and fifth entries use a date pattern instead of a width pattern.
            // Its yyyy-MM-dd part is written in .NET date syntax: a four-digit year, then a
            // two-digit month and day, joined by hyphens. The 19X, 14X and 16X entries stay in the
            // same positions as in p02.
            Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "16X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The sixth entry, 4X, is right-aligned. p02, p03, p04, p05, p10, p19, p20, p30 and
            // the upper-case groups keep the same alignment at this position.
            Rtf("p01", "4X", Fonts.Arial9, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The seventh and eighth entries use "####### ### ##0.00", which is written in .NET
            // custom numeric syntax: two decimals, with digits grouped in threes by literal
            // spaces. Read that way, 1234567.5 prints as "1 234 567.50". They switch to Arial9Bold
            // with the flag false, even though the rest of p01 is plain Arial9.
            Rtf("p01", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Every p and P group that has amount patterns registers two of them side by side, in
            // the seventh and eighth positions.
            Rtf("p01", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // A centred 4X entry with the flag true closes p01. The same closing entry ends p00,
            // p21, p22 and every later p or P group except P04.
            Rtf("p01", "4X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p11 duplicates p01 entry for entry, and both keys get FormatRow(0, 0, 0, 2, 2)
            // below. They differ only in their TopBorder calls, whose second number is 9 for p01
            // and 0 for p11.
            Rtf("p11", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "19X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "14X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "16X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "4X", Fonts.Arial9, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "4X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 keeps p01's layout but has 10X in the first and fifth positions instead of the
            // date patterns. So every p02 entry except the amounts is a width pattern.
            Rtf("p02", "10X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "16X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The right-aligned 4X, then the two bold amounts, then the centred 4X: this tail is
            // identical in p02, p05, p19 and p20, apart from the flags.
            Rtf("p02", "4X", Fonts.Arial9, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 uses Arial9Bold for all nine entries. The flag is false for the first eight and
            // true only on the closing 4X. Its second entry carries its own pattern in place of
            // the 19X used by most p keys.
            Rtf("p03", "10X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "61Y", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "16X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 is the all-bold counterpart of p02. The flag is true everywhere except on the
            // two amount entries.
            Rtf("p04", "10X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "19X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "14X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "16X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial9Bold, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05's entries match p02's one for one. What sets p05 apart is its FormatRow(2, 0, 0,
            // 0, 0), its all-zero TopBorder, and a BottomBorder ending in 15, the largest number
            // passed to any border call in this method.
            Rtf("p05", "10X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "19X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "14X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "16X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "10X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial9, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p10 is all bold, with a 95X second entry. The flag is false everywhere except the
            // closing 4X. Its TopBorder's fourth number, 10, and its FormatRow's fourth number, 8,
            // are the largest at those positions among the p keys.
            Rtf("p10", "10X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "95X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "14X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "16X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "10X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "4X", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "4X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p19 sets the flag false on the first eight entries, including the right-aligned 4X,
            // and true only on the last.
            Rtf("p19", "10X", Fonts.Arial9, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "19X", Fonts.Arial9, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "14X", Fonts.Arial9, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "16X", Fonts.Arial9, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "10X", Fonts.Arial9, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "4X", Fonts.Arial9, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "4X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p20 matches p19 except that its sixth entry, the right-aligned 4X, has the flag
            // true.
            Rtf("p20", "10X", Fonts.Arial9, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "19X", Fonts.Arial9, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "14X", Fonts.Arial9, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "16X", Fonts.Arial9, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "10X", Fonts.Arial9, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "4X", Fonts.Arial9, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "4X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p30 is p20 with every entry in Arial9Bold. It has the same flags and alignments, and
            // below it gets the same FormatRow and border numbers as p20.
            Rtf("p30", "10X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "19X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "14X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "16X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "10X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "4X", Fonts.Arial9Bold, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "4X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The upper-case keys are separate string literals from the lower-case ones. So P00 is
            // registered and later formatted independently of p00, even where the entries are the
            // same.
            Rtf("P00", "9X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "8X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "4X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial9, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "4X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 repeats p01, including both date patterns and the bold amount pair. Below it
            // gets FormatRow(0, 0, 0, 0, 0), where p01 gets FormatRow(0, 0, 0, 2, 2).
            Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "19X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "14X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "16X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "4X", Fonts.Arial9, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "4X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P11 repeats p11 and, unlike P01, keeps p11's FormatRow numbers 0, 0, 0, 2, 2.
            Rtf("P11", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "19X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "14X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "16X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "4X", Fonts.Arial9, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "4X", Fonts.Arial9, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P03 follows p03 in being all bold with a wide second entry (61X here). Its sixth
            // entry's flag is true, whereas p03 sets it false, which makes P03's flags match
            // p30's.
            Rtf("P03", "10X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "61X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "14X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "16X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "10X", Fonts.Arial9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "4X", Fonts.Arial9Bold, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "4X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P04 mirrors p04's bold entries and flags up to the first amount. It ends with the
            // second amount entry, which is the only "####### ### ##0.00" entry in the method with
            // the flag set true.
            Rtf("P04", "10X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "19X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "14X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "16X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "10X", Fonts.Arial9Bold, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "4X", Fonts.Arial9Bold, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // c01 has two entries. The first passes default(Alignment), which is the enum's zero
            // value, whichever member that is, rather than a named alignment. The second switches
            // to CourierNew9Bold, centred, with a 94X pattern. Both have the flag false.
            Rtf("c01", "12X", Fonts.Arial9Bold, default(Alignment), false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("c01", "94X", Fonts.CourierNew9Bold, Alignment.HCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w00 registers four Arial10 entries: a centred 4X, then three left-aligned 14X.
            Rtf("w00", "4X", Fonts.Arial10, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "14X", Fonts.Arial10, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "14X", Fonts.Arial10, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "14X", Fonts.Arial10, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w21 keeps w00's patterns but left-aligns all four entries, including the leading 4X.
            Rtf("w21", "4X", Fonts.Arial10, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "14X", Fonts.Arial10, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "14X", Fonts.Arial10, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "14X", Fonts.Arial10, Alignment.HLEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w01 starts with the same centred 4X as w00. Its other three entries switch to the
            // braced amount pattern, right-aligned.
            Rtf("w01", "4X", Fonts.Arial10, Alignment.HCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Inside the braces, the three semicolon-separated sections follow the .NET
            // positive;negative;zero layout. The middle section supplies its own minus sign, so
            // -1234567.5 reads as "-1 234 567.50". The third section is a single space, so a zero
            // amount prints blank rather than as 0.00.
            Rtf("w01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial10, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial10, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial10, Alignment.HRIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            
            
            // These two calls are made once, after every Rtf entry is registered and before any
            // per-key formatting call.
            Rozmiar(0, 0);
            Skala(100, 100);
            // Only x04, c01 and w00 are passed to SeparatorBeforeFirstColumn, always with false.
            // Of those three, w00 gets no FormatRow or border call afterwards.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow takes five integers, a font and a colour. Its second integer is 0 in every
            // call in this method. The x keys use CourierNew10 with DarkSlateGray, the same colour
            // as their entries. The third integer is 5 for every x key, 10 for the w keys and 0
            // for all others. x00 gets no FormatRow call.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // TopBorder takes four integers and a colour, and BottomBorder takes five. The first
            // integer is 0 in every border call here. x01's top and bottom calls both use 3 as the
            // second number.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 shares x01's last FormatRow number, 2, but starts with 1 where x01 has 4. x02
            // and x03 use only zeros apart from the fixed 5.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // c01's FormatRow and both border calls end their integers with 2 or 2, 0. The colour
            // is Black, although its entries use Arial9Bold and CourierNew9Bold while FormatRow
            // passes CourierNew9.
            SeparatorBeforeFirstColumn("c01", false);
            FormatRow("c01", 0, 0, 0, 2, 2, Fonts.CourierNew9, KnownColor.Black);
            TopBorder("c01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("c01", 0, 0, 0, 2, 0, KnownColor.Black);
            // Every p and P FormatRow call uses CourierNew12 and Black. p00 and P00 get none. p21
            // and p22 differ only in the first number, 2 against 1.
            FormatRow("p21", 2, 0, 0, 2, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p02 is the only p key with 1, 1 as its last two FormatRow numbers. Its BottomBorder
            // is likewise the only one ending 0, 1.
            FormatRow("p02", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p05, p19, p20 and p30 end their FormatRow with 0, 0. p19, p20 and p30 share the
            // whole call, 1, 0, 0, 0, 0.
            FormatRow("p05", 2, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p10", 0, 0, 0, 8, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p11", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p19", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p20", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p30", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // P01, P03 and P04 get all-zero FormatRow numbers, while P11 keeps 0, 0, 0, 2, 2. That
            // makes P11's settings match p11's here and in its borders below.
            FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P03", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P04", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P11", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The p border calls use only 0, 8 or 9 as their second number. p01 has 9 on both top
            // and bottom. p02, p03 and p04 also carry 1 or 2 in the third position.
            TopBorder("p01", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 9, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 9, 1, 1, KnownColor.Black);
            BottomBorder("p02", 0, 9, 1, 0, 1, KnownColor.Black);
            TopBorder("p03", 0, 9, 1, 2, KnownColor.Black);
            // p03's BottomBorder uses 8 as its second number, while its TopBorder and every other
            // p bottom border with a non-zero second number use 9.
            BottomBorder("p03", 0, 8, 1, 2, 0, KnownColor.Black);
            TopBorder("p04", 0, 9, 2, 2, KnownColor.Black);
            BottomBorder("p04", 0, 9, 2, 2, 0, KnownColor.Black);
            // p05 gets an all-zero TopBorder, and its BottomBorder alone ends in 15.
            TopBorder("p05", 0, 0, 0, 0, KnownColor.Black);
            BottomBorder("p05", 0, 9, 0, 0, 15, KnownColor.Black);
            // p10's TopBorder fourth number is 10. Every other p or P TopBorder uses 0, 1 or 2
            // there.
            TopBorder("p10", 0, 9, 0, 10, KnownColor.Black);
            BottomBorder("p10", 0, 9, 0, 2, 0, KnownColor.Black);
            // p21 puts 9 in its TopBorder and 0 in its BottomBorder. p22, p11, P01 and P11 do the
            // reverse, 0 on top and 9 on the bottom.
            TopBorder("p21", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 9, 0, 2, 0, KnownColor.Black);
            TopBorder("p11", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p11", 0, 9, 0, 2, 0, KnownColor.Black);
            // p19, p20 and p30 all get an all-zero TopBorder and a BottomBorder of 0, 9, 1, 0.
            // Only p19 ends with 2; p20 and p30 end with 0.
            TopBorder("p19", 0, 0, 0, 0, KnownColor.Black);
            BottomBorder("p19", 0, 9, 1, 0, 2, KnownColor.Black);
            TopBorder("p20", 0, 0, 0, 0, KnownColor.Black);
            BottomBorder("p20", 0, 9, 1, 0, 0, KnownColor.Black);
            TopBorder("p30", 0, 0, 0, 0, KnownColor.Black);
            BottomBorder("p30", 0, 9, 1, 0, 0, KnownColor.Black);
            // P01 and P11 use the same border numbers as p11, top 0, 0, 0, 2 and bottom 0, 9, 0,
            // 2, 0.
            TopBorder("P01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("P01", 0, 9, 0, 2, 0, KnownColor.Black);
            TopBorder("P11", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("P11", 0, 9, 0, 2, 0, KnownColor.Black);
            // P03 and P04 share identical border calls: top 0, 9, 1, 0 and bottom 0, 9, 1, 0, 0.
            TopBorder("P03", 0, 9, 1, 0, KnownColor.Black);
            BottomBorder("P03", 0, 9, 1, 0, 0, KnownColor.Black);
            TopBorder("P04", 0, 9, 1, 0, KnownColor.Black);
            BottomBorder("P04", 0, 9, 1, 0, 0, KnownColor.Black);
            // w00 is passed to SeparatorBeforeFirstColumn, but it is not given a FormatRow or any
            // border call in this method.
            SeparatorBeforeFirstColumn("w00", false);
            // w21 and w01 use CourierNew12 and Black with 10 as the third FormatRow number. They
            // differ only in the first number, 4 for w21 and 1 for w01.
            FormatRow("w21", 4, 0, 10, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("w01", 1, 0, 10, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Both w keys get identical borders, top 0, 4, 0, 2 and bottom 0, 4, 0, 2, 0, so
            // changing one without the other makes their borders differ.
            TopBorder("w21", 0, 4, 0, 2, KnownColor.Black);
            BottomBorder("w21", 0, 4, 0, 2, 0, KnownColor.Black);
            // w01's borders repeat w21's exactly, and these are the last settings Init applies.
            TopBorder("w01", 0, 4, 0, 2, KnownColor.Black);
            BottomBorder("w01", 0, 4, 0, 2, 0, KnownColor.Black);
        }
        #endregion

    }
}

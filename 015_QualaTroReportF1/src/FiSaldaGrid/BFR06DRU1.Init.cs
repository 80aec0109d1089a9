/*
 * Describes the layout of every row kind the report uses, keyed by short strings such as "p01",
 * "z21" or "W02". Each base.Rtf call adds one entry to a key with a format string, a font, an
 * alignment, a boolean and three colors. Keys of one family share a pattern of entries. After all
 * entries are listed, a subset of keys gets FormatRow, TopBorder, BottomBorder and
 * SeparatorBeforeFirstColumn calls, and MarginesInit, Kopia and Skala are called once with fixed
 * values. The method keeps no state of its own, so the order of these calls is the only structure,
 * and a key's border calls carry a number equal to that key's entry count.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.FiSaldaGrid
{
    public partial class BFR06DRU1 : ReportBase
    {
        /// <summary>
        /// Takes no input and returns nothing; all of its effect comes from calls on the base class
        /// and the partial class. Every Rtf call here passes KnownColor.Black, KnownColor.Black and
        /// KnownColor.White as its last three arguments. Only the key, format string, font,
        /// alignment and boolean change from call to call, so a change to a shared color has to be
        /// made on every line.
        /// </summary>
        public override void Init()
        {
            // p00 gets eight entries, all Arial9. Its first entry is "3X" and its third has the
            // boolean false, where the matching entries of p21, p22 and r00 start with "4X". P00
            // further down repeats these eight argument lists exactly, with only the case of the
            // key changed.
            base.Rtf("p00", "3X",Fonts.Arial9,Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00", "19X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00", "9X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00", "9X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00", "19X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00", "6X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00", "13X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00", "12X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // p21 and p22 get identical lists of eight entries apart from the key, all TopLeft
            // with the boolean true. Against p00 they start with "4X" and have "20X" as the fifth
            // entry instead of "19X". Later, p21 gets only a TopBorder and p22 only a
            // BottomBorder, and their FormatRow integers differ.
            base.Rtf("p21", "4X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p21", "19X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p21", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p21", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p21", "20X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p21", "6X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p21", "13X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p21", "12X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p22", "4X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p22", "19X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p22", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p22", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p22", "20X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p22", "6X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p22", "13X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p22", "12X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // p01 mixes format kinds: two entries with a "Y" suffix ("19Y", "18Y"), two
            // "Ayyyy.MM.dd" entries of which only the first has the boolean false, a "#####" entry
            // and two entries with braced text. The braced text has three sections separated by
            // semicolons. The second section has a leading minus and the third is a single space.
            // If it is applied as a .NET custom numeric format, a negative amount takes the second
            // section and an amount of exactly zero prints as a blank rather than 0.00.
            base.Rtf("p01", "4X",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01", "19Y",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01", "Ayyyy.MM.dd",Fonts.Arial9,Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01", "Ayyyy.MM.dd",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01", "18Y",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01", "#####",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // p02 differs from p01 in three places. Its first two entries have the boolean false,
            // and its second and fifth entries use "19X" and "18X" in place of "19Y" and "18Y". It
            // is the only p-family key that also gets SeparatorBeforeFirstColumn and borders that
            // start at 4.
            base.Rtf("p02", "4X",Fonts.Arial9,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p02", "19X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p02", "Ayyyy.MM.dd",Fonts.Arial9,Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p02", "Ayyyy.MM.dd",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p02", "18X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p02", "#####",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // p03 keeps p01's booleans but uses p02's "19X" and "18X" entries. It has no TopBorder
            // call, only a BottomBorder call.
            base.Rtf("p03", "4X",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p03", "19X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p03", "Ayyyy.MM.dd",Fonts.Arial9,Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p03", "Ayyyy.MM.dd",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p03", "18X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p03", "#####",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // P00 repeats p00 entry for entry, and P01 below repeats p01 entry for entry. Only the
            // case of the key tells them apart. P00 gets no FormatRow or border call. P01 gets
            // FormatRow with first integer 0 where p01 has 1, and the same border pair as p01.
            base.Rtf("P00", "3X",Fonts.Arial9,Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00", "19X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00", "9X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00", "9X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00", "19X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00", "6X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00", "13X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00", "12X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01", "4X",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01", "19Y",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01", "Ayyyy.MM.dd",Fonts.Arial9,Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01", "Ayyyy.MM.dd",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01", "18Y",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01", "#####",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01", "{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // r00 has eight entries like p00. It differs from p00 in its first entry "4X" and its
            // last four entries, "25X", "5X", "13X", "13X", in place of "19X", "6X", "13X", "12X".
            // No other call in this method names r00, so its entries are all the setup it gets
            // here.
            base.Rtf("r00", "4X",Fonts.Arial9,Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("r00", "19X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("r00", "9X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("r00", "9X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("r00", "25X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("r00", "5X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("r00", "13X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("r00", "13X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // m01 is a single "103X" entry in Verdana8_5, the only use of that font here. Its only
            // other call in this method is SeparatorBeforeFirstColumn with false.
            base.Rtf("m01", "103X",Fonts.Verdana8_5,Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // e03, k01 and k02 each get three entries ending in a "Y" entry ("62Y", "53Y", "53Y")
            // in a bold font. k01 is bold throughout. k02 uses plain Verdana9 for its first two
            // entries. Like m01, these keys get only SeparatorBeforeFirstColumn later.
            base.Rtf("e03", "3X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("e03", "20X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("e03", "62Y",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("k01", "16X",Fonts.Verdana9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("k01", "9X",Fonts.Verdana9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("k01", "53Y",Fonts.Verdana9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("k02", "4X",Fonts.Verdana9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("k02", "19X",Fonts.Verdana9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("k02", "53Y",Fonts.Verdana9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // The z family (z00, z21, z22, z01, Z00, Z01) has seven entries per key, with a "44Y"
            // entry in third place. Their border calls pass 7 as the second number, equal to this
            // count. In z00 every boolean is false, and the fourth to sixth entries use
            // Alignment.None, as they do in z01, Z00 and Z01.
            base.Rtf("z00", "10X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z00", "7X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z00", "44Y",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z00", "4X",Fonts.Arial9,Alignment.None,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z00", "9X",Fonts.Arial9,Alignment.None,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z00", "9X",Fonts.Arial9,Alignment.None,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z00", "16X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // z21 and z22 get identical lists. The "44Y" entry is the only one with the boolean
            // false. Only the fourth entry uses Alignment.None, and the fifth is "10X" where z00
            // has "9X".
            base.Rtf("z21", "10X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z21", "7X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z21", "44Y",Fonts.Arial9,Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z21", "4X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z21", "10X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z21", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z21", "16X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z22", "10X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z22", "7X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z22", "44Y",Fonts.Arial9,Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z22", "4X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z22", "10X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z22", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z22", "16X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // z01 uses Arial9Bold for every entry. The boolean is false for the first three
            // entries and true for the last four. The last two entries are "8X" and "15X" where
            // z00 has "9X" and "16X". Z01 below repeats this list exactly under the upper-case
            // key.
            base.Rtf("z01", "10X",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z01", "7X",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z01", "44Y",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z01", "4X",Fonts.Arial9Bold,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z01", "9X",Fonts.Arial9Bold,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z01", "8X",Fonts.Arial9Bold,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("z01", "15X",Fonts.Arial9Bold,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // Z00 repeats z00 entry for entry; it differs only in the case of the key. Its only
            // other call is SeparatorBeforeFirstColumn.
            base.Rtf("Z00", "10X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("Z00", "7X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("Z00", "44Y",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("Z00", "4X",Fonts.Arial9,Alignment.None,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("Z00", "9X",Fonts.Arial9,Alignment.None,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("Z00", "9X",Fonts.Arial9,Alignment.None,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("Z00", "16X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("Z01", "10X",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("Z01", "7X",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("Z01", "44Y",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("Z01", "4X",Fonts.Arial9Bold,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("Z01", "9X",Fonts.Arial9Bold,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("Z01", "8X",Fonts.Arial9Bold,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("Z01", "15X",Fonts.Arial9Bold,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // The w family has nine entries per key, with a "30Y" or "31Y" entry in third place.
            // Their border calls pass 9 as the second number, matching this count. In w00 the
            // boolean is true only for the fifth and sixth entries. W00 below repeats w00 exactly
            // under the upper-case key.
            base.Rtf("w00", "9X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w00", "5X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w00", "30Y",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w00", "4X",Fonts.Arial9,Alignment.None,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w00", "9X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w00", "9X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w00", "9X",Fonts.Arial9,Alignment.None,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w00", "9X",Fonts.Arial9,Alignment.None,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w00", "14X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // w21 and w22 get identical lists. "30Y" is TopCenter with the boolean false, the
            // fourth entry uses Alignment.None, and every other entry has the boolean true.
            base.Rtf("w21", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w21", "5X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w21", "30Y",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w21", "4X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w21", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w21", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w21", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w21", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w21", "14X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w22", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w22", "5X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w22", "30Y",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w22", "4X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w22", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w22", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w22", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w22", "9X",Fonts.Arial9,Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w22", "14X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // w01 and w02 get identical lists. The first three entries are Arial9Bold with the
            // boolean false, and the rest are plain Arial9. Their braced numeric entries begin the
            // first section with "##" where the p rows have "###", with the same zero section of a
            // single space. W01 and W02 further down differ from these only by "31Y" and a last
            // entry of "12X" in place of "30Y" and "13X".
            base.Rtf("w01", "9X",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w01", "5X",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w01", "30Y",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w01", "4X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w01", "{## ### ### ##0.00;-## ### ### ##0.00; ",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w01", "{## ### ### ##0.00;-## ### ### ##0.00; ",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w01", "9X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w01", "9X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w01", "13X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w02", "9X",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w02", "5X",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w02", "30Y",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w02", "4X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w02", "{## ### ### ##0.00;-## ### ### ##0.00; ",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w02", "{## ### ### ##0.00;-## ### ### ##0.00; ",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w02", "9X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w02", "9X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("w02", "13X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // W00 repeats w00 entry for entry. Its only other call is SeparatorBeforeFirstColumn.
            base.Rtf("W00", "9X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W00", "5X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W00", "30Y",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W00", "4X",Fonts.Arial9,Alignment.None,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W00", "9X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W00", "9X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W00", "9X",Fonts.Arial9,Alignment.None,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W00", "9X",Fonts.Arial9,Alignment.None,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W00", "14X",Fonts.Arial9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // W01 and W02 match each other entry for entry. Each has nine entries, so the 9 in
            // their border calls agrees with them as it does for the lower-case w keys.
            base.Rtf("W01", "9X",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W01", "5X",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W01", "31Y",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W01", "4X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W01", "{## ### ### ##0.00;-## ### ### ##0.00; ",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W01", "{## ### ### ##0.00;-## ### ### ##0.00; ",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W01", "9X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W01", "9X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W01", "12X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W02", "9X",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W02", "5X",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W02", "31Y",Fonts.Arial9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W02", "4X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W02", "{## ### ### ##0.00;-## ### ### ##0.00; ",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W02", "{## ### ### ##0.00;-## ### ### ##0.00; ",Fonts.Arial9,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W02", "9X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W02", "9X",Fonts.Arial9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("W02", "12X",Fonts.Arial9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // n01 and n02 are single "53X" entries that differ only in Verdana9 versus
            // Verdana9Bold. Both then get the same FormatRow integers and
            // SeparatorBeforeFirstColumn with false.
            base.Rtf("n01", "53X",Fonts.Verdana9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("n02", "53X",Fonts.Verdana9Bold,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // Every FormatRow call in this method passes Fonts.CourierNew12 and KnownColor.Black
            // as its last two arguments. Only the five integers vary by key. Here they are
            // 2,0,3,3,0, the same integers that p21 gets.
            this.FormatRow("n01",2,0,3,3,0,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("n02",2,0,3,3,0,Fonts.CourierNew12,KnownColor.Black);
            // SeparatorBeforeFirstColumn is called with false for n01, n02, p02, m01, e03, k01,
            // k02, z00, Z00, w00 and W00. No call passes true. The remaining keys, including p00,
            // P00, r00 and all z, Z, w and W keys other than z00, Z00, w00 and W00, get no such
            // call.
            base.SeparatorBeforeFirstColumn("n01",false);
            base.SeparatorBeforeFirstColumn("n02",false);
            // MarginesInit, Kopia and Skala are each called once, with the fixed values 3,5,5,2,
            // then 2, then 100,100. They sit between the n-row setup and the p-row formatting, and
            // nothing in this method reads anything back from them.
            base.MarginesInit(3,5,5,2);
            this.Kopia(2);
            this.Skala(100,100);
            // p02 is the only p-family key given SeparatorBeforeFirstColumn.
            base.SeparatorBeforeFirstColumn("p02",false);
            // The FormatRow integers for the p family are 2,0,3,3,0 for p21, 1,0,3,0,3 for p22 and
            // 1,0,3,3,3 for p01, p02 and p03. P01 further down gets 0,0,3,3,3. p00 and P00 get no
            // FormatRow call at all.
            this.FormatRow("p21",2,0,3,3,0,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("p22",1,0,3,0,3,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("p01",1,0,3,3,3,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("p02",1,0,3,3,3,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("p03",1,0,3,3,3,Fonts.CourierNew12,KnownColor.Black);
            // In the p-row border calls the two numbers after the key are a start value and 8,
            // which equals the entry count registered for every p key. BottomBorder takes one more
            // integer before the color than TopBorder, and it is 0 in every p-row call.
            this.TopBorder("p21",0,8,2,3,KnownColor.Black);
            this.BottomBorder("p22",0,8,2,3,0,KnownColor.Black);
            // p01 is the only lower-case p key framed on both sides, with 0 as the third number of
            // its TopBorder and 1 in its BottomBorder.
            this.TopBorder("p01",0,8,0,3,KnownColor.Black);
            this.BottomBorder("p01",0,8,1,3,0,KnownColor.Black);
            // p02 is the only key in this method whose TopBorder starts at 4 rather than 0. Its
            // BottomBorder also starts at 4, so both of its borders begin at the same place.
            this.TopBorder("p02",4,8,0,3,KnownColor.Black);
            this.BottomBorder("p02",4,8,2,3,0,KnownColor.Black);
            // p03 gets only a BottomBorder call, with the same numbers as p22's.
            this.BottomBorder("p03",0,8,2,3,0,KnownColor.Black);
            // P01 takes the same TopBorder and BottomBorder numbers as p01. Its FormatRow begins
            // with 0 instead of 1.
            this.FormatRow("P01",0,0,3,3,3,Fonts.CourierNew12,KnownColor.Black);
            this.TopBorder("P01",0,8,0,3,KnownColor.Black);
            this.BottomBorder("P01",0,8,1,3,0,KnownColor.Black);
            // These calls complete the SeparatorBeforeFirstColumn list for the single-purpose keys
            // and for the 00-suffixed z, Z, w and W keys. All of them pass false, like every other
            // call to this method here.
            base.SeparatorBeforeFirstColumn("m01",false);
            base.SeparatorBeforeFirstColumn("e03",false);
            base.SeparatorBeforeFirstColumn("k01",false);
            base.SeparatorBeforeFirstColumn("k02",false);
            base.SeparatorBeforeFirstColumn("z00",false);
            base.SeparatorBeforeFirstColumn("Z00",false);
            base.SeparatorBeforeFirstColumn("w00",false);
            base.SeparatorBeforeFirstColumn("W00",false);
            // The FormatRow integers for the w family end in 0,0,1,2 for every key. Only the first
            // integer varies: 2 for w21, 1 for w22 and w02, and 0 for W01 and W02. w01 gets 0
            // here.
            this.FormatRow("w21",2,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("w22",1,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("w01",0,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
            // In the w-row borders, the 9 after the start value equals the nine entries of each w
            // key. BottomBorder's extra integer is 15 for w01, w02, W01 and W02, and 0 for w21 and
            // w22.
            this.TopBorder("w01",0,9,1,2,KnownColor.Black);
            this.BottomBorder("w01",0,9,1,2,15,KnownColor.Black);
            this.FormatRow("w02",1,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
            this.TopBorder("w02",0,9,1,2,KnownColor.Black);
            this.BottomBorder("w02",0,9,1,2,15,KnownColor.Black);
            this.TopBorder("w21",0,9,1,2,KnownColor.Black);
            this.BottomBorder("w21",0,9,1,2,0,KnownColor.Black);
            this.TopBorder("w22",0,9,1,2,KnownColor.Black);
            this.BottomBorder("w22",0,9,1,2,0,KnownColor.Black);
            this.FormatRow("W01",0,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
            this.TopBorder("W01",0,9,1,2,KnownColor.Black);
            // W01 and W02 start their BottomBorder at 1 while their TopBorder starts at 0. The
            // lower-case w01 and w02 start both at 0. Z01 and z01 follow the same pattern.
            this.BottomBorder("W01",1,9,1,2,15,KnownColor.Black);
            this.FormatRow("W02",0,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
            this.TopBorder("W02",0,9,1,2,KnownColor.Black);
            this.BottomBorder("W02",1,9,1,2,15,KnownColor.Black);
            // The z family's FormatRow integers again end in 0,0,1,2, with a first integer of 2
            // for z21, 1 for z22 and z01, and 0 for Z01. The 7 in the z-row borders equals the
            // seven entries of each z key.
            this.FormatRow("z21",2,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("z22",1,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("z01",1,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
            this.TopBorder("z01",0,7,1,2,KnownColor.Black);
            // The extra BottomBorder integer is 15 for z01 and Z01 and 0 for z21 and z22, the same
            // split as in the w family.
            this.BottomBorder("z01",0,7,1,2,15,KnownColor.Black);
            this.TopBorder("z21",0,7,1,2,KnownColor.Black);
            this.BottomBorder("z21",0,7,1,2,0,KnownColor.Black);
            this.TopBorder("z22",0,7,1,2,KnownColor.Black);
            this.BottomBorder("z22",0,7,1,2,0,KnownColor.Black);
            // Z01 gets the same FormatRow integers as W01 and W02 and the same bottom start of 1.
            // Only the 7 in place of 9 differs.
            this.FormatRow("Z01",0,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
            this.TopBorder("Z01",0,7,1,2,KnownColor.Black);
            this.BottomBorder("Z01",1,7,1,2,15,KnownColor.Black);
            // w21, w22, w01 and W01 get FormatRow and border calls once more here, after the z-row
            // setup. These are the last calls this method makes for those keys. In this second
            // FormatRow for w01 the first integer is 1.
            this.FormatRow("w21",2,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("w22",1,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("w01",1,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
            this.TopBorder("w01",0,9,1,2,KnownColor.Black);
            this.BottomBorder("w01",0,9,1,2,15,KnownColor.Black);
            this.TopBorder("w21",0,9,1,2,KnownColor.Black);
            this.BottomBorder("w21",0,9,1,2,0,KnownColor.Black);
            this.TopBorder("w22",0,9,1,2,KnownColor.Black);
            this.BottomBorder("w22",0,9,1,2,0,KnownColor.Black);
            this.FormatRow("W01",0,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
            this.TopBorder("W01",0,9,1,2,KnownColor.Black);
            this.BottomBorder("W01",1,9,1,2,15,KnownColor.Black);
        }
    }
}

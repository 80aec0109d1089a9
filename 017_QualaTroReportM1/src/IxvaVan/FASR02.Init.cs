/*
 * Sets up the formatting of the FASR02 report in one override of Init, which holds no state of its
 * own and only calls helpers inherited from ReportBase, in a fixed sequence. First come Rtf calls
 * grouped by a row key. Keys x00 to x04 have three entries each. Keys p21, p22, p00, p01, p11,
 * p02, p20, p03, p04, p05 and p06 have sixteen entries each. Each entry passes a pattern string, a
 * font, an alignment, a true/false flag and three KnownColor values. After these, three calls take
 * no key, and FormatRow, TopBorder and BottomBorder calls take integers for keys already used
 * above. The keys, and the entry count per key, tie the two halves together.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASR02 : ReportBase
    {
        /// <summary>
        /// Init takes no input and returns nothing, so all of its effect goes through the inherited
        /// calls below. The Rtf entries come first and the integer-based calls after them. As a
        /// result, every key passed to FormatRow, TopBorder, BottomBorder or
        /// SeparatorBeforeFirstColumn has already appeared in an Rtf call by the time that call
        /// runs. Keeping that order when adding a key keeps the two halves in step.
        /// </summary>
        public override void Init()
        {
            // Key x00 gets three entries with patterns 37X, 5X and 43X, all left-aligned with flag
            // true, in Courier New 10 and DarkSlateGray, DarkSlateGray, White. The same three
            // patterns repeat in the same order under x01 to x04. All x keys share one three-entry
            // shape and differ only in alignment and flag.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 centres all three entries, where x00 left-aligns them all; the patterns, font
            // and colours are unchanged.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 mixes alignments across its three entries: right for 37X, centre for 5X, left
            // for 43X.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 differs from x02 only in its third entry (43X), which is right-aligned instead
            // of left-aligned.
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose entries pass false as the flag, on all three of them. It
            // is also the key later given to SeparatorBeforeFirstColumn, and one of the two x keys
            // given a BottomBorder.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // From here on, each p key gets sixteen Rtf entries in Arial 8 or Arial 8 bold. p21
            // uses only nX patterns, centres every one of them, passes true as the flag each time
            // and uses Black, Black, White. Its sixteen patterns in order are 2X, 3X, 3X, 6X, 5X,
            // 9X, 13X, 30X, 3X, 11X, 12X, 12X, 3X, 13X, 2X, 13X, and p22 repeats exactly that
            // list.
            Rtf("p21", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This call is identical to the one before it, yet both are separate calls. Dropping
            // either would leave p21 with fifteen entries instead of the sixteen that every other
            // p key has.
            Rtf("p21", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The 30X at position eight is the widest-numbered pattern in p21; the same position
            // holds 29X in p00, 30Y in p01 and p11, and 30X elsewhere.
            Rtf("p21", "30X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 matches p21 entry for entry in pattern, font, alignment and colours. The only
            // difference is the flag on the seventh entry (13X).
            Rtf("p22", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the one false flag under p22; every other p22 entry passes true.
            Rtf("p22", "13X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "30X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 keeps the sixteen-entry count but brings in the 999999 and Add.MM.yyyy patterns
            // as entries five and six. It centres the leading 2X and left-aligns the text entries.
            // Unlike p01 and the keys after it, p00 has no semicolon-separated numeric patterns:
            // its last seven entries are plain nX patterns, all centred.
            Rtf("p00", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 uses 4X for its second and third entries, where p01 and every key after it use
            // 3X.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // 999999 is the only right-aligned entry in p00; all others are left or centre.
            Rtf("p00", "999999", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // 29X sits here, where p01 and p11 use 30Y and p02 to p06 use 30X.
            Rtf("p00", "29X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 opens with the same first six patterns as the later p keys: 2X, 3X, 3X, 6X,
            // 999999, Add.MM.yyyy. From its tenth entry on, p01 switches to right-aligned numeric
            // patterns, except for the centred 2X at position fifteen.
            Rtf("p01", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "999999", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 and p11 are the only keys with the 30Y pattern at this position; p02 onwards use
            // 30X.
            Rtf("p01", "30Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The braced patterns hold three semicolon-separated sections laid out like a .NET
            // custom numeric format (positive;negative;zero), with a single space as the zero
            // section. Read that way, this first one ends in 0.## in its positive section but 0.00
            // in its negative one. So 12.5 would show one decimal while -12.5 would show -12.50,
            // and 12 would show none.
            Rtf("p01", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This and the later braced patterns end in 0.00 in both the positive and the negative
            // sections. Under the .NET reading, both signs always show two decimals, for example 7
            // as 7.00 and -7 as -7.00.
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // ###0.## has a single section, so under the .NET reading negatives and zero use it
            // too. At the thirteenth entry, p01 and p11 use this form while p02 to p06 use
            // ###0.00.
            Rtf("p01", "###0.##", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The only non-numeric entry among p01's last seven is a centred 2X at position
            // fifteen; that position holds a centred 2X in every p key.
            Rtf("p01", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p11 repeats p01 entry for entry, except that the seventh entry (13X) passes false as
            // its flag. That is the same position where p22 differs from p21.
            Rtf("p11", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "6X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "999999", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the one false flag in p11; the other fifteen entries pass true.
            Rtf("p11", "13X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "30Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "###0.##", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 follows p01's pattern layout, with two changes: 30X replaces 30Y at position
            // eight, and ###0.00 replaces ###0.## at position thirteen. Every entry is drawn in
            // DarkBlue, DarkBlue, White. Its flag is false on entries five to eight (999999,
            // Add.MM.yyyy, 13X, 30X) and true on the rest.
            Rtf("p02", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            // First false flag in p02; entries six, seven and eight also pass false.
            Rtf("p02", "999999", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "30X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            // ###0.00 sits here, where p01 and p11 use ###0.##. Under the .NET reading this entry
            // always shows two decimals, so 3.5 reads 3.50 rather than 3.5.
            Rtf("p02", "###0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            // p20 matches p02 in patterns, alignments and colours, but passes true for 999999 and
            // Add.MM.yyyy. As a result, only entries seven and eight (13X, 30X) carry false.
            Rtf("p20", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p20", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p20", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p20", "6X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p20", "999999", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p20", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            // p20's false flags begin here, two entries later than in p02.
            Rtf("p20", "13X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p20", "30X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p20", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p20", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p20", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p20", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p20", "###0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p20", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p20", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p20", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            // p03 to p06 share one flag layout: false on the first eight entries and true from the
            // ninth entry (3X) onward. p03 passes MidnightBlue, MidnightBlue, White as its three
            // colours.
            Rtf("p03", "2X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p03", "999999", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p03", "13X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p03", "30X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            // First p03 entry with a true flag; every entry after it passes true as well.
            Rtf("p03", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p03", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            // Like p02 and p20, p03 uses the two-decimal ###0.00 at position thirteen.
            Rtf("p03", "###0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p03", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            // p04 is the same as p03 entry for entry, except that its colours are Black, Black,
            // White.
            Rtf("p04", "2X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "6X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "999999", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "13X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "30X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // As in p03, the flag turns true from this ninth entry to the end.
            Rtf("p04", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "###0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 repeats p04 with DarkSlateGray, DarkSlateGray, White, the same colour set that
            // the x keys use.
            Rtf("p05", "2X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "6X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "999999", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "13X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "30X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "###0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p06 is the only key drawn in Arial8Bold. It otherwise follows p04, with Black,
            // Black, White and the same flag layout, apart from its seventh entry.
            Rtf("p06", "2X", Fonts.Arial8Bold, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "3X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "3X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "6X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "999999", Fonts.Arial8Bold, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "Add.MM.yyyy", Fonts.Arial8Bold, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // 12X sits at this position, where every other p key has 13X.
            Rtf("p06", "12X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "30X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "3X", Fonts.Arial8Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "###0.00", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "2X", Fonts.Arial8Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Once all entries are set, the calls from here take numbers instead of patterns.
            // Rozmiar gets (0, 0), Orientacja gets true and Skala gets (100, 98). None of these
            // three names a key.
            Rozmiar(0, 0);
            Orientacja(true);
            Skala(100, 98);
            // SeparatorBeforeFirstColumn is called for x04 only, with false; no other key gets
            // such a call in this method.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow takes a key, five integers, a font and a colour. The x keys pass Courier
            // New 10 and DarkSlateGray, the same font and first colour as their Rtf entries. x00
            // gets no FormatRow, TopBorder or BottomBorder call at all.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 is the only x key given a TopBorder. Its second integer is 3, which equals the
            // three Rtf entries each x key has, just as 16 in the p borders equals their sixteen
            // entries.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // BottomBorder takes one more integer than TopBorder, and that integer is 0 in every
            // call here. x01 and x04 get the same bottom border values (0, 3, 1, 2, 0).
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical FormatRow values (0, 0, 5, 0, 0) and no border calls.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 differs from x02 and x03 in its first and last integers: 1 and 2 instead of 0
            // and 0.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // Every p key's FormatRow passes Courier New 12 and Black, while their Rtf entries are
            // Arial 8 or Arial 8 bold. p00 is the only key, p or x besides x00, with Rtf entries
            // but no FormatRow and no border call.
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p02 and p20 get the same values (1, 0, 0, 2, 2), differing from p01 only in the
            // first integer.
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p20", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p03, p04, p05 and p06 share (4, 0, 0, 4, 4) here and identical border values below,
            // in line with the flag layout they share in their Rtf entries.
            FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // p21 and p22 share the last four integers with p01 but differ in the first: 2 for p21
            // and 1 for p22.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01's top border passes 0 as its second integer, where most p keys pass 16; p22's
            // top border below does the same.
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            // The 16 in this call and the later p border calls equals the number of Rtf entries
            // each p key has.
            BottomBorder("p01", 0, 16, 0, 2, 0, KnownColor.Black);
            // p02 and p20 get top and bottom borders with identical integers (0, 16, 0, 2), the
            // same as p01's bottom border.
            TopBorder("p02", 0, 16, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 16, 0, 2, 0, KnownColor.Black);
            TopBorder("p20", 0, 16, 0, 2, KnownColor.Black);
            BottomBorder("p20", 0, 16, 0, 2, 0, KnownColor.Black);
            // From p03 on, both borders use 2 and 4 as their third and fourth integers, where p01,
            // p02 and p20 use 0 and 2.
            TopBorder("p03", 0, 16, 2, 4, KnownColor.Black);
            BottomBorder("p03", 0, 16, 2, 4, 0, KnownColor.Black);
            TopBorder("p04", 0, 16, 2, 4, KnownColor.Black);
            BottomBorder("p04", 0, 16, 2, 4, 0, KnownColor.Black);
            TopBorder("p05", 0, 16, 2, 4, KnownColor.Black);
            BottomBorder("p05", 0, 16, 2, 4, 0, KnownColor.Black);
            TopBorder("p06", 0, 16, 2, 4, KnownColor.Black);
            BottomBorder("p06", 0, 16, 2, 4, 0, KnownColor.Black);
            // p21 and p22 form a pair. p21 gets 16 on top but 0 at the bottom, and p22 gets 0 on
            // top and 16 at the bottom, so the two 0 values sit on p21's bottom and p22's top.
            TopBorder("p21", 0, 16, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            // p22's bottom border is the only one passing 2 as both its third and fourth integers;
            // the other p borders pair 0 with 2 or 2 with 4.
            BottomBorder("p22", 0, 16, 2, 2, 0, KnownColor.Black);
        }
    }
}

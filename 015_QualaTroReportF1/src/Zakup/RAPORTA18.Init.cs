/*
 * Sets up the whole RAPORTA18 layout inside the Init override, using only literal arguments, so
 * the result never depends on data. First it makes one Rtf call per entry for fourteen keys, in
 * this order: x00 to x04 with three entries each, p00 with twenty-two, p01 to p06 with twenty-one,
 * and p07 and p08 with ten. Each call passes a spec string, a font, an alignment, a flag and three
 * colors. After all the Rtf calls, it calls Orientacja, SeparatorBeforeFirstColumn, FormatRow,
 * TopBorder and BottomBorder for a subset of those keys. Their numeric ranges, such as 0 to 3 and
 * 0 to 21, match the entry counts built by the Rtf calls.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA18 : ReportBase
    {
        /// <summary>
        /// Nothing in the body branches or reads state, so each call runs exactly once per Init
        /// call, in the order written. Calling Init a second time repeats every call with the same
        /// values.
        /// </summary>
        public override void Init()
        {
            // In every Rtf call in this method, the first two KnownColor arguments are the same
            // value and the third is White, so recoloring a key means editing both of the first
            // two. Keys x00 to x04 each get three entries with the leading numbers 37, 5 and 43 in
            // that order (37 + 5 + 43 = 85), all in CourierNew10 and DarkSlateGray.
            this.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);            
            // x01 centres all three entries. Below, it is the only x key that also gets a
            // TopBorder call.
            this.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 share Right and Center for their first two entries and differ only in
            // the last, Left for x02 and Right for x03. Their FormatRow calls below are also
            // identical.
            this.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose flag is false on all three entries; x00 to x03 pass true
            // throughout. Its first entry is right-aligned and the other two are left-aligned.
            this.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);          
            // p00 is the only red key and the only p key with 22 entries. After the prefix 4, 5,
            // 3, 9, 30, 4, 16, 4, 9, 10, 10, 10, which it shares with p01 to p03, it continues
            // with nine 7X entries and a 9X, whereas p01 to p03 continue with 7, 7, 7, 8, 7, 7, 7,
            // 7, 10. Its leading numbers therefore add to 114 + 72 = 186, against 114 + 67 = 181
            // for p01. From the thirteenth entry on, its positions do not pair one-to-one with
            // those of p01.
            this.Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "30X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // Alignment.None is used in p00 on the sixth and eighth entries and on all ten entries
            // from the thirteenth on; p01 to p03 use Center at those positions. p07 and p08 use
            // None on three entries each.
            this.Rtf("p00", "4X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);            
            this.Rtf("p00", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "4X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The nine identical 7X calls carry no argument that tells them apart, so only their
            // order distinguishes them. Inserting or removing one shifts every later position in
            // p00.
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);            
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "9X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);           
            // p01, p02 and p03 pass the same 21 specs with Arial8, Center and Navy on every entry.
            // p01 and p02 match call for call, while p03 differs only in its flag values.
            this.Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "30X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            // This 8X is the sixteenth entry and the only 8 among the 7X run; the same position
            // holds an 8X in p02 to p06 as well.
            this.Rtf("p01", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);            
            this.Rtf("p02", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "30X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);           
            // In p03 the flag is false except on the twelfth entry (the third 10X) and the
            // twenty-first (the last 10X). Both of those positions hold the brace-wrapped money
            // format in p04 to p06.
            this.Rtf("p03", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "9X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "30X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "16X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "9X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "8X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p03", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);            
            // p04, p05 and p06 use the same 21 specs, fonts and alignments as one another and
            // differ only in their flags; p04 passes true on every entry. Compared with p01 to
            // p03, these keys differ at several positions: position 5 uses 30Z instead of 30X,
            // position 9 uses Add.MM.yyyy in Arial9 instead of 9X, and positions 10 to 12 and 21
            // use the money format instead of 10X. Text columns at positions 4, 5 and 7 are
            // left-aligned here rather than centred.
            this.Rtf("p04", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "30Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "16X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Inside the braces are three semicolon-separated sections. Read as a .NET custom
            // numeric format, these are the positive, negative and zero patterns, so a zero would
            // come out as the single space of the third section. A negative value would use the
            // second section, whose leading minus supplies the sign, because .NET adds none of its
            // own when an explicit negative section exists.
            this.Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);           
            this.Rtf("p04", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);          
            // p05 keeps the flag false for its first eleven entries and switches to true at the
            // twelfth, the last of the three money entries at positions 10 to 12. It stays true to
            // the end.
            this.Rtf("p05", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "5X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "30Z", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "16X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the twelfth p05 entry, and p05's TopBorder and BottomBorder calls below
            // start their range at 12. Inserting an entry before this point moves the flag
            // boundary, but those literal numbers do not move with it.
            this.Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);            
            // p06 keeps the flag false through the eighteenth entry and true for the last three,
            // positions 19 to 21. Its border calls below start at 19.
            this.Rtf("p06", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "5X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "30Z", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "16X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "8X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);            
            // p07 and p08 match call for call: ten Arial9 CadetBlue entries, all with the flag
            // false. The first eight have the leading numbers 10, 1, 18, 3, 3, 19, 19 and 2 (sum
            // 75), followed by two money entries. Their pattern has fourteen integer digit
            // placeholders, against eleven in the p04 to p06 money pattern.
            this.Rtf("p07", "10X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p07", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p07", "18X", Fonts.Arial9, Alignment.None, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p07", "3X", Fonts.Arial9, Alignment.None, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p07", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p07", "19X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p07", "19X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p07", "2X", Fonts.Arial9, Alignment.None, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // The negative section of this format starts with a minus sign, like the one used by
            // the p04 to p06 money columns; p07 and p08 share this exact string, so keep
            // them matching.
            this.Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p08", "10X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p08", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p08", "18X", Fonts.Arial9, Alignment.None, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p08", "3X", Fonts.Arial9, Alignment.None, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p08", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p08", "19X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p08", "19X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p08", "2X", Fonts.Arial9, Alignment.None, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // p07 and p08 get no FormatRow or border calls below, only SeparatorBeforeFirstColumn
            // with false.
            this.Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            // The row-level calls start here, after every Rtf call, so each key they name has
            // already received its full sequence of entries above. They refer to keys by the same
            // strings used in the Rtf calls, so renaming a key means changing it in both places.
            Orientacja(true);
            // SeparatorBeforeFirstColumn is called, always with false, for x04, p06, p07 and p08
            // only. No other key gets this call.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow takes a key, five integers, a font and a color. x01 gets 4, 0, 5, 4, 2;
            // x02 and x03 both get 0, 0, 5, 0, 0; and x04 gets 1, 0, 5, 0, 2. x00 gets no
            // FormatRow call. The third integer is 5 for every x key and 0 for every p key.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);                   
            // The range 0 to 3 spans the three entries that x01 received from its Rtf calls. If an
            // x01 entry is added, the 3 here and in BottomBorder does not change with it.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // BottomBorder takes one more integer than TopBorder. x01 and x04 both pass 0, 3, 1,
            // 2, 0 with DarkSlateGray, so the two keys end with identical bottom-border settings
            // over their three entries.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 differs from x01 in the first and fourth integers (1 and 0 instead of 4 and 4).
            // It also gets no TopBorder call.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("p06", false);
            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("p08", false);           
            // Formatting of the p keys starts at p01; p00, like x00, gets no FormatRow or border
            // call. The font here is CourierNew12, while each p01 Rtf call passes Arial8; the two
            // are separate arguments to separate calls. The border range 0 to 21 matches the 21
            // entries of p01 to p06, not the 22 of p00.
            FormatRow("p01", 1, 0, 0, 0, 4, Fonts.CourierNew12, KnownColor.Black);            
            TopBorder("p01", 0, 21, 0, 4, KnownColor.Black);
            BottomBorder("p01", 0, 21, 0, 4, 0, KnownColor.Black);
            // p02 and p03 receive identical FormatRow, TopBorder and BottomBorder calls. They
            // differ from p01 only in the first FormatRow integer, 2 instead of 1.
            FormatRow("p02", 2, 0, 0, 0, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 21, 0, 4, KnownColor.Black);
            BottomBorder("p02", 0, 21, 0, 4, 0, KnownColor.Black);
            FormatRow("p03", 2, 0, 0, 0, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 21, 0, 4, KnownColor.Black);
            BottomBorder("p03", 0, 21, 0, 4, 0, KnownColor.Black);
            // p04 to p06 share the FormatRow values 4, 0, 0, 4, 4. Their TopBorder passes 5 where
            // p01 to p03 pass 4, and their BottomBorder passes 3 where those pass 4.
            FormatRow("p04", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 21, 0, 5, KnownColor.Black);
            BottomBorder("p04", 0, 21, 0, 3, 0, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // Between p04, p05 and p06, only the start of the border range changes: 0, 12 and 19,
            // each ending at 21. For p05 and p06, the start equals the position where their Rtf
            // flag turns true (the twelfth and nineteenth entries), while p04 passes true on every
            // entry and starts at 0.
            TopBorder("p05", 12, 21, 0, 5, KnownColor.Black);
            BottomBorder("p05", 12, 21, 0, 3, 0, KnownColor.Black);
            FormatRow("p06", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // The range 19 to 21 covers the last three p06 entries: the two final 7X entries and
            // the closing money entry.
            TopBorder("p06", 19, 21, 0, 5, KnownColor.Black);
            BottomBorder("p06", 19, 21, 0, 3, 0, KnownColor.Black);
        }
    }
}

/*
 * Sets up the layout of one report by registering, in a fixed sequence, per-row settings on the
 * base class under short row keys: five keys starting with "x" and eight starting with "p". Each
 * key first receives a run of Rtf calls that pair a text or numeric pattern with a font, an
 * alignment, a boolean flag and three colours. A single Skala and SeparatorBeforeFirstColumn call
 * follow, then FormatRow, TopBorder and BottomBorder calls keyed by the same strings. All values
 * are literals, so the method holds no state of its own and returns nothing.
 */
namespace QualaTro.Report.H1.HrStatystyki
{
  public partial class HRWSKZATR : QualaTro.Algor.ReportBase
  {
    /// <summary>
    /// Overrides the base report's Init; every call here goes through inherited members, so what
    /// each argument means is decided by the base class. When a key is added or renamed, it must be
    /// changed in both the Rtf block and the row-formatting block so the two stay matched.
    /// </summary>
    public override void Init()
    {
      // The x00 to x04 keys each get exactly three Rtf calls, using the same pattern strings
      // "45X", "5X" and "37X" in the same order, all in CourierNew10 with DarkSlateGray,
      // DarkSlateGray and White. Within these five keys only the alignment and the boolean change
      // from key to key. All three x00 entries are right-aligned.
      this.Rtf("x00", "45X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      this.Rtf("x00", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      this.Rtf("x00", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // All three x01 entries are left-aligned; the boolean stays true, as it does for x00.
      this.Rtf("x01", "45X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      this.Rtf("x01", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      this.Rtf("x01", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // x02 is the only key whose three entries use three different alignments: centre, left and
      // right, in that order.
      this.Rtf("x02", "45X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      this.Rtf("x02", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      this.Rtf("x02", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // x03 centres its outer two entries and left-aligns the middle one, keeping the boolean
      // true.
      this.Rtf("x03", "45X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      this.Rtf("x03", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      this.Rtf("x03", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // x04 is the only x key where the boolean is false for all three entries, and it is also the
      // key given SeparatorBeforeFirstColumn and a bottom border further down.
      this.Rtf("x04", "45X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      this.Rtf("x04", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      this.Rtf("x04", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // p00 has nine entries, all in Arial8, left-aligned, boolean true, and drawn with Red, Red,
      // White. Its pattern strings form the sequence 9, 13, 13, 8, 8, 13, 13, 8, 8, so after the
      // first entry a pair of 13s and a pair of 8s repeat twice. p00 gets no FormatRow or border
      // call in this method.
      this.Rtf("p00", "9X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
      this.Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
      this.Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
      this.Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
      this.Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
      this.Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
      this.Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
      this.Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
      this.Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
      // p01 to p03 each have nine Arial8Bold entries in Black, Black, White, and share the pattern
      // sequence 7, 11, 11, 5, 6, repeated once more after the first entry. In p01 the boolean is
      // true only for the first, fifth and ninth entries, and the eleven-pattern entries alternate
      // right and left alignment.
      this.Rtf("p01", "7X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p01", "11X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p01", "11X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p01", "5X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p01", "6X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p01", "11X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p01", "11X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p01", "5X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p01", "6X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p02 uses the same pattern sequence as p01, but its boolean is true for entries one, two,
      // five, six and nine, and its fourth, fifth and ninth entries are centred rather than
      // left-aligned.
      this.Rtf("p02", "7X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p02", "11X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p02", "11X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p02", "5X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p02", "6X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p02", "11X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p02", "11X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p02", "5X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p02", "6X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Every p03 entry is left-aligned with the boolean true; its last two patterns come as 6
      // then 5, the reverse of the 5 then 6 order that ends p01 and p02.
      this.Rtf("p03", "7X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p03", "11X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p03", "11X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p03", "5X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p03", "6X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p03", "11X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p03", "11X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p03", "6X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p03", "5X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p04 is the first p key whose entries are numeric patterns instead of "X" patterns, all in
      // Arial8, centred, boolean true. It opens with one "#######" entry and follows with eight
      // brace-wrapped patterns.
      this.Rtf("p04", "#######", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // The text inside the braces has three semicolon-separated parts, laid out like .NET custom
      // numeric format sections for positive, negative and zero values, where "#" is an optional
      // digit and a space is copied as it stands. Under those rules 1234567 would come out as "12
      // 34567". The same pattern is repeated for p04's second to fifth entries, none of which has
      // a decimal part.
      this.Rtf("p04", "{## #####;-## #####;0 }", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p04", "{## #####;-## #####;0 }", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p04", "{## #####;-## #####;0 }", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p04", "{## #####;-## #####;0 }", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p04's last four entries add "0.000", so under the same rules the digit before the point
      // and three decimals are always written: 2.5 would show as "2.500". In these four entries a
      // zero value takes the third part, "0 " or " 0", rather than printing decimals.
      this.Rtf("p04", "{## #####0.000;-## #####0.000;0 }", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p04", "{## #####0.000;-## #####0.00; 0}", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p04", "{## #####0.000;-## #####0.000;0 }", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p04", "{## #####0.000;-## #####0.000;0 }", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p05 switches to Arial9Bold in DarkBlue, DarkBlue, White, all booleans true. It has one
      // "8X" entry that is left-aligned, then eight centred numeric entries, the same
      // one-plus-eight split as p04.
      this.Rtf("p05", "8X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      // The first two numeric p05 entries group digits as "## ### ###", so under .NET rules
      // 1234567 would read "1 234 567". The next two drop one optional digit from the last group,
      // "## ### ##".
      this.Rtf("p05", "{## ### ###;-## ### ###;0 }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      this.Rtf("p05", "{## ### ###;-## ### ###;0 }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      this.Rtf("p05", "{## ### ##;-## ### ##;0 }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      this.Rtf("p05", "{## ### ##;-## ### ##;0 }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      // p05's last four entries carry three decimals and have an empty zero part apart from a
      // single space, so under .NET rules a zero value would print as blank space rather than "0".
      this.Rtf("p05", "{## ### ##0.000;-## ### ##0.000; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      this.Rtf("p05", "{## ### ##0.000;-## ### ##0.000; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      this.Rtf("p05", "{## ### ##0.000;-## ### ##0.000; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      this.Rtf("p05", "{## ### ##0.000;-## ### ##0.000; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      // p06 mirrors p05's shape in Black, Black, White, with one right-aligned "18X" entry ahead
      // of eight centred numeric entries. Like p00, it has no FormatRow or border call in this
      // method.
      this.Rtf("p06", "18X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // The four integer entries of p06 use a blank zero part, so zeros would show as a space;
      // p05's matching integer entries use "0 " instead.
      this.Rtf("p06", "{## ### ##;-## ### ##; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p06", "{## ### ##;-## ### ##; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p06", "{## ### ##;-## ### ##; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p06", "{## ### ##;-## ### ##; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // The last four p06 entries take three decimals in their positive part, and their zero parts
      // vary from entry to entry, so changing one column's display leaves the others alone.
      this.Rtf("p06", "{## ### ##0.000;-## ### ##0.000; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p06", "{## ### ##0.000;-## ### ##0.000;0.0 }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p06", "{## ### ##0.000;-## ### ##0.000; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      this.Rtf("p06", "{## ### ##0.00;-## ### ##0.000; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p07 repeats p05's colours, font and layout: one left-aligned "8X" entry, then eight
      // centred numeric entries. It differs from p05 in that all eight numeric entries carry
      // decimals.
      this.Rtf("p07", "8X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      // Each p07 numeric pattern keeps a mandatory units digit with three decimals in its positive
      // part, and each ends with a single-space zero part, so zero values would print blank.
      this.Rtf("p07", "{## ### ###0.000;-## ### ###0.000; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      this.Rtf("p07", "{## ### ##0.000;-## ### ###0.000; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      this.Rtf("p07", "{## ### ##0.000;-## ### ##0.00; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      this.Rtf("p07", "{## ### ##0.000;-## ### ##0.000; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      this.Rtf("p07", "{## ### ##0.000;-## ### ##0.000; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      this.Rtf("p07", "{## ### ##0.000;-## ### ##0.000; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      this.Rtf("p07", "{## ### ##0.000;-## ### ##0.000; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      this.Rtf("p07", "{## ### ##0.000;-## ### ##0.000; }", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
      // Skala is called once, with 1 and 100, between the Rtf registrations and the row-level
      // calls; nothing else in this method refers to it.
      this.Skala(1, 100);
      // Only x04 gets this call, with false as its second argument. No other key is passed to
      // SeparatorBeforeFirstColumn here.
      this.SeparatorBeforeFirstColumn("x04", false);
      // x01 gets the fullest setup of the x keys: FormatRow with 4, 0, 5, 4, 2, then a top border
      // and a bottom border. No other x key gets a top border.
      this.FormatRow("x01", 4, 0, 5, 4, 2, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
      // The top border for x01 passes 0, 3, 1, 4 and DarkSlateGray; every p-key top border here
      // passes 0 as its third argument, not 1.
      this.TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
      // The bottom border passes 0, 3, 1, 2, 0 and DarkSlateGray, the same arguments used for x04
      // below.
      this.BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
      // x02 and x03 get identical FormatRow arguments, with every number zero except the third,
      // which is 5. Neither gets a border call.
      this.FormatRow("x02", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
      this.FormatRow("x03", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
      // x04 differs from x02 and x03 only in its first FormatRow number, 1, and its last, 2, which
      // match x01's last number.
      this.FormatRow("x04", 1, 0, 5, 0, 2, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
      // x04 repeats x01's bottom border exactly, so if x01's bottom border is changed, x04's stays
      // as it is unless this call is edited too.
      this.BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
      // Six p keys get FormatRow: p01, p02, p03, p04, p05 and p07. They all pass 0, 0, 4, 4 for
      // the middle four numbers, CourierNew12 and Black, and differ only in the first number. That
      // number is 2 for p01, 1 for p02 and 4 for the rest. p00 and p06 are absent from this block.
      this.FormatRow("p01", 2, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      // p02 is the only p key given 1 as the first FormatRow number, the same value x04 receives.
      this.FormatRow("p02", 1, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      // p03 to p07, apart from p06, share the same FormatRow arguments, so any of these lines can
      // be edited alone to change one key's row.
      this.FormatRow("p03", 4, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      this.FormatRow("p04", 4, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      this.FormatRow("p05", 4, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      this.FormatRow("p07", 4, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      // p01's top and bottom borders both pass 9 as their second argument, Black as colour and 4
      // as the fourth number. The bottom border adds 1 as its third number and a trailing 0.
      this.TopBorder("p01", 0, 9, 0, 4, System.Drawing.KnownColor.Black);
      this.BottomBorder("p01", 0, 9, 1, 4, 0, System.Drawing.KnownColor.Black);
      // p02's top and bottom borders pass 0 instead of 9 as their second argument; it is the only
      // p key where both calls do so.
      this.TopBorder("p02", 0, 0, 0, 4, System.Drawing.KnownColor.Black);
      this.BottomBorder("p02", 0, 0, 1, 4, 0, System.Drawing.KnownColor.Black);
      // p03's top border passes 0 as its second argument like p02, while its bottom border passes
      // 9 like p01, so the two edges of this row are set differently.
      this.TopBorder("p03", 0, 0, 0, 4, System.Drawing.KnownColor.Black);
      this.BottomBorder("p03", 0, 9, 1, 4, 0, System.Drawing.KnownColor.Black);
      // p04 follows p01's border arguments exactly, with 9 in the second position on both edges.
      this.TopBorder("p04", 0, 9, 0, 4, System.Drawing.KnownColor.Black);
      this.BottomBorder("p04", 0, 9, 1, 4, 0, System.Drawing.KnownColor.Black);
      // p05 repeats p04's border calls with the same arguments.
      this.TopBorder("p05", 0, 9, 0, 4, System.Drawing.KnownColor.Black);
      this.BottomBorder("p05", 0, 9, 1, 4, 0, System.Drawing.KnownColor.Black);
      // p07 closes the block with the same border arguments as p04 and p05; p06 gets no border
      // call, even though it lies between these keys in the Rtf block.
      this.TopBorder("p07", 0, 9, 0, 4, System.Drawing.KnownColor.Black);
      this.BottomBorder("p07", 0, 9, 1, 4, 0, System.Drawing.KnownColor.Black);
    }
  }
}

#pragma warning disable 108,162

using System.Drawing;
using QualaTro.Report.B1;
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
  public partial class BUDZET02 : ReportBase
  {
    /// <summary>
    /// Overrides ReportBase.Init, so the method's whole effect lies in its arguments and the order
    /// of its calls. No call carries a position index, so entries under one key are told apart only
    /// by their order. Keep that order when moving, inserting or deleting lines.
    /// </summary>
    public override void Init()
    {
      // x00 has three entries with patterns 37X, 5X and 43X, all in CourierNew10, left-aligned,
      // with the flag true and DarkSlateGray colours. The other x keys reuse the same three
      // patterns and differ only in alignment and, for x04, the flag.
      base.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x01 centres all three entries, and it is the only x key that gets both a TopBorder and a
      // BottomBorder further down.
      base.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x01", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x02 mixes alignments per entry: right, then centre, then left.
      base.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x03 differs from x02 only in its last entry, which is right-aligned instead of
      // left-aligned.
      base.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x03", "43X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x04 is the only x key whose entries pass false for the flag, and its alignments are right,
      // left, left. The same key is passed to SeparatorBeforeFirstColumn below.
      base.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // p21 has six entries in Arial10, centred and black. The 11X, 14X pair appears twice with
      // identical arguments, so the fifth and sixth entries differ from the third and fourth only
      // by their order.
      base.Rtf("p21", "18X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "36X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "11X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "14X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "11X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "14X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p22 repeats the p21 pattern list, but its first entry uses Arial8 and left alignment
      // instead of centred Arial10. Its other five entries match p21 exactly.
      base.Rtf("p22", "18X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "36X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "11X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "14X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "11X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "14X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p00 has six black entries in Arial8: a left-aligned 18X and 38Y, followed by four
      // right-aligned entries that share the pattern #### ### ##0.00. Unlike p01 to p04, p00 gets
      // no FormatRow or border call in this method, so only these Rtf entries configure it here.
      base.Rtf("p00", "18X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "38Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p01 matches p00 entry for entry, except that it uses Arial9 instead of Arial8.
      base.Rtf("p01", "18X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "38Y", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p02 differs from p01 only in its first entry, whose font is Arial9Bold.
      base.Rtf("p02", "18X", Fonts.Arial9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "38Y", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p03 keeps the fonts and patterns of p02 but changes every colour from Black to Maroon. Its
      // uppercase counterpart P03 below stays Black, so p03 and P03 are distinct keys with
      // different colours.
      base.Rtf("p03", "18X", Fonts.Arial9Bold, Alignment.MiddleLeft, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      base.Rtf("p03", "38Y", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      base.Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      base.Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      base.Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      base.Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      // p04 is p03 with its second pattern changed from 38Y to 38X, and it is the only lowercase p
      // key that uses 38X.
      base.Rtf("p04", "18X", Fonts.Arial9Bold, Alignment.MiddleLeft, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      base.Rtf("p04", "38X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      base.Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      base.Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      base.Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      base.Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      // P00 to P04 repeat the entries of p00 to p04 with the same fonts, patterns and alignments,
      // and the keys differ only in letter case. Every P entry is Black, so the Maroon of p03 and
      // p04 has no counterpart here.
      base.Rtf("P00", "18X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "38Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // P01 mirrors p01, with Arial9 on all six entries.
      base.Rtf("P01", "18X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "38Y", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // P02 mirrors p02, with Arial9Bold on the first entry only.
      base.Rtf("P02", "18X", Fonts.Arial9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P02", "38Y", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // P03 has the same Rtf arguments as P02, and both get the same FormatRow values below.
      // Within this method, only the key string separates them.
      base.Rtf("P03", "18X", Fonts.Arial9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P03", "38Y", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // P04 differs from P03 only in its second pattern, 38X instead of 38Y, which is the same
      // change that separates p04 from p03.
      base.Rtf("P04", "18X", Fonts.Arial9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P04", "38X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // e00 has ten DarkRed entries in Arial8, with patterns 1X, 3X, ######, #####, 11X, 26X, 14X,
      // #### ### ##0.00, 2X and 25X in that order. The flag is false for the 1X, 3X, ######, 11X
      // and 2X entries and true for the rest. Keys e01 to e03 and f00 to f02 use the same
      // ten-pattern sequence.
      base.Rtf("e00", "1X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e00", "3X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e00", "######", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e00", "#####", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e00", "11X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e00", "26X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e00", "14X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e00", "#### ### ##0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e00", "2X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e00", "25X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      // e01 repeats e00 with Arial9 in place of Arial8, and its flags and colours are unchanged.
      base.Rtf("e01", "1X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e01", "3X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e01", "######", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e01", "#####", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e01", "11X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e01", "26X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e01", "14X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e01", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e01", "2X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      base.Rtf("e01", "25X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
      // e02 keeps the font and flags of e01 but uses DeepPink for every colour argument.
      base.Rtf("e02", "1X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
      base.Rtf("e02", "3X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
      base.Rtf("e02", "######", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
      base.Rtf("e02", "#####", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
      base.Rtf("e02", "11X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
      base.Rtf("e02", "26X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
      base.Rtf("e02", "14X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
      base.Rtf("e02", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
      base.Rtf("e02", "2X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
      base.Rtf("e02", "25X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
      // e03 is the only key set in Arial7, and its colour is DarkSlateBlue. It also sets the flag
      // to false on its 26X, 14X and numeric entries, so the flag stays true only on ##### and
      // 25X.
      base.Rtf("e03", "1X", Fonts.Arial7, Alignment.MiddleLeft, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
      base.Rtf("e03", "3X", Fonts.Arial7, Alignment.MiddleLeft, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
      base.Rtf("e03", "######", Fonts.Arial7, Alignment.MiddleRight, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
      base.Rtf("e03", "#####", Fonts.Arial7, Alignment.MiddleRight, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
      base.Rtf("e03", "11X", Fonts.Arial7, Alignment.MiddleLeft, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
      base.Rtf("e03", "26X", Fonts.Arial7, Alignment.MiddleLeft, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
      base.Rtf("e03", "14X", Fonts.Arial7, Alignment.MiddleLeft, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
      base.Rtf("e03", "#### ### ##0.00", Fonts.Arial7, Alignment.MiddleRight, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
      base.Rtf("e03", "2X", Fonts.Arial7, Alignment.MiddleLeft, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
      base.Rtf("e03", "25X", Fonts.Arial7, Alignment.MiddleLeft, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
      // f00 matches e00 in font, patterns, alignments and flags, but uses DarkSlateGray, the
      // colour of the x keys.
      base.Rtf("f00", "1X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f00", "3X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f00", "######", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f00", "#####", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f00", "11X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f00", "26X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f00", "14X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f00", "#### ### ##0.00", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f00", "2X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f00", "25X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // f01 is f00 in Arial9, the same step that separates e01 from e00.
      base.Rtf("f01", "1X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f01", "3X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f01", "######", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f01", "#####", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f01", "11X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f01", "26X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f01", "14X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f01", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f01", "2X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("f01", "25X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // f02 keeps the font and flags of f01 with Green colours. None of the f keys receives a
      // FormatRow or border call below.
      base.Rtf("f02", "1X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Green, KnownColor.Green, KnownColor.White);
      base.Rtf("f02", "3X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Green, KnownColor.Green, KnownColor.White);
      base.Rtf("f02", "######", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Green, KnownColor.Green, KnownColor.White);
      base.Rtf("f02", "#####", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Green, KnownColor.Green, KnownColor.White);
      base.Rtf("f02", "11X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Green, KnownColor.Green, KnownColor.White);
      base.Rtf("f02", "26X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Green, KnownColor.Green, KnownColor.White);
      base.Rtf("f02", "14X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Green, KnownColor.Green, KnownColor.White);
      base.Rtf("f02", "#### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Green, KnownColor.Green, KnownColor.White);
      base.Rtf("f02", "2X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Green, KnownColor.Green, KnownColor.White);
      base.Rtf("f02", "25X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Green, KnownColor.Green, KnownColor.White);
      // Rozmiar and Skala are each called once, after every Rtf entry is registered and before any
      // row-level call, and both take literal arguments.
      Rozmiar(0, 0);

      Skala(1, 93);

      // Passes x04 with false. x04 is the only x key whose Rtf entries all use a false flag.
      SeparatorBeforeFirstColumn("x04", false);
      // Sets row-level values for x01: five integers, then CourierNew10 and DarkSlateGray, which
      // are the font and colour of its Rtf entries. x02 and x03 below get identical calls with 5
      // as the only nonzero integer, while x01 and x04 add other nonzero values.
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // The TopBorder and BottomBorder calls for x01 share their first three integers 0, 3, 1 and
      // differ in the fourth, 4 versus 2. BottomBorder takes one more integer than TopBorder,
      // which is 0 here.
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      // x02 and x03 get FormatRow but no border call, unlike x01 and x04.
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // The BottomBorder integers for x04 are exactly the same as those for x01.
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      // Lowercase p rows get CourierNew12 here even though all their Rtf entries use Arial fonts,
      // so this row-level font is a separate argument from the entry fonts.
      FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      // p02, p03 and p04 get identical FormatRow integers 1, 0, 0, 3, 5. p21 and p22 below differ
      // only in their first integer, 2 versus 1.
      FormatRow("p02", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p03", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p04", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      // The border calls for the lowercase p keys are all in Black. The TopBorder for p01 is all
      // zeros except its last integer 2, which sets it apart from the other p keys.
      TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
      BottomBorder("p01", 0, 6, 1, 2, 0, KnownColor.Black);
      // p02 uses 0, 6, 1, 4 for both borders, and its BottomBorder ends in 2. It is the only p
      // BottomBorder whose final integer is not 0.
      TopBorder("p02", 0, 6, 1, 4, KnownColor.Black);
      BottomBorder("p02", 0, 6, 1, 4, 2, KnownColor.Black);
      // p03 and p04 get identical border calls, with 0, 6, 2, 4 in their first four integers.
      TopBorder("p03", 0, 6, 2, 4, KnownColor.Black);
      BottomBorder("p03", 0, 6, 2, 4, 0, KnownColor.Black);
      TopBorder("p04", 0, 6, 2, 4, KnownColor.Black);
      BottomBorder("p04", 0, 6, 2, 4, 0, KnownColor.Black);
      // p21 and p22 get identical border calls, with 0, 6, 2, 2 in their first four integers.
      TopBorder("p21", 0, 6, 2, 2, KnownColor.Black);
      BottomBorder("p21", 0, 6, 2, 2, 0, KnownColor.Black);
      TopBorder("p22", 0, 6, 2, 2, KnownColor.Black);
      BottomBorder("p22", 0, 6, 2, 2, 0, KnownColor.Black);
      // Uppercase P rows use CourierNew12 and Black like the p rows, but they get only FormatRow
      // and no border calls. Every integer is zero except the first one for P02 to P04.
      FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("P02", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("P03", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("P04", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      // e01, e02 and e03 get all-zero FormatRow integers with CourierNew12 and Black, although
      // their Rtf colours are DarkRed, DeepPink and DarkSlateBlue. e00 and the f keys get no
      // row-level call in this method.
      FormatRow("e01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("e02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("e03", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
    }
  }
}

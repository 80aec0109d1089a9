/*
 * Sets up the report's layout in one Init override. It registers cell styles under short string
 * keys through Rtf, passes fixed arguments to Rozmiar and Skala, and then calls FormatRow,
 * TopBorder and BottomBorder for most of the same keys. Calls that share a key are listed one
 * after another, and nothing in a call marks its position, so call order is the only thing that
 * tells apart entries that are otherwise identical. Keys are plain strings that the compiler does
 * not check, so any rename must reach every call that uses the key.
 */
using System.Drawing;

using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
  public partial class KONTRROZFAK: ReportBase
  {
    /// <summary>
    /// Makes no decisions at run time: every call receives literal arguments, so the resulting
    /// layout is the same on every call of Init.
    /// </summary>
    public override void Init()
    {
      //----- Style predefiniowane -----
      #region Style
      Rtf( "x00", "37X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
      // This "5X" entry sits between "37X" and "43X", so moving it would change which of the three
      // slots it fills.
      Rtf( "x00", "5X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
      Rtf( "x00", "43X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );

      // Centred by CenterVertical in all three slots, whereas x00 above uses Left in all three.
      Rtf( "x01", "37X", QualaTro.Algor.Fonts.CourierNew10, Alignment.CenterVertical, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
      Rtf( "x01", "5X", QualaTro.Algor.Fonts.CourierNew10, Alignment.CenterVertical, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
      Rtf( "x01", "43X", QualaTro.Algor.Fonts.CourierNew10, Alignment.CenterVertical, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );

      // x02 mixes alignments across its three entries: Right, then CenterVertical, then Left.
      Rtf( "x02", "37X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
      Rtf( "x02", "5X", QualaTro.Algor.Fonts.CourierNew10, Alignment.CenterVertical, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
      Rtf( "x02", "43X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );

      // x03 matches x02 except in its third entry, which uses Right where x02 uses Left.
      Rtf( "x03", "37X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
      Rtf( "x03", "5X", QualaTro.Algor.Fonts.CourierNew10, Alignment.CenterVertical, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
      // This Right alignment is the only thing that separates x03 from x02.
      Rtf( "x03", "43X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );

      // x04 is the only "x" key whose three entries pass false for the boolean flag. The other
      // four keys pass true.
      Rtf( "x04", "37X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
      Rtf( "x04", "5X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
      Rtf( "x04", "43X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );

      // p21 and p22 are the only keys styled with Verdana8. Every entry in both is CenterVertical,
      // with Black, Black and White as the colours.
      Rtf( "p21", "2X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p21", "4X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p21", "3X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // p21 differs from p22 here, with "4X" where p22 has "3X".
      Rtf( "p21", "4X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p21", "7X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p21", "13X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // From this entry on, p21 passes true for the flag; the six entries before it pass false.
      Rtf( "p21", "20X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p21", "10X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // The two consecutive "13X" entries are identical, so only their order separates them.
      Rtf( "p21", "13X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p21", "13X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p21", "14X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, true, KnownColor.Black, KnownColor.Black, KnownColor.White );

      // p22 has eleven entries, the same count as p21. Apart from the slots marked below, its
      // format strings match p21's.
      Rtf( "p22", "2X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p22", "4X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p22", "3X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p22", "3X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // p22 switches the flag to true at this "7X" entry, two entries earlier than p21 does.
      Rtf( "p22", "7X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p22", "13X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // Uses "21X" where p21 uses "20X".
      Rtf( "p22", "21X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p22", "10X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p22", "13X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p22", "13X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p22", "14X", QualaTro.Algor.Fonts.Verdana8, Alignment.CenterVertical, true, KnownColor.Black, KnownColor.Black, KnownColor.White );

      // The Arial8 keys (p00 through p05, p10 and p11) all start with the same five left-aligned
      // entries with the flag false: "2X", "4X", "3X", "3X", "7X". They then add three text
      // entries and three right-aligned numeric patterns.
      Rtf( "p00", "2X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "7X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // p00's text entries are "17X", "21X" and "8X", with the flag set on the first and the last.
      // This differs from the "13X", "24X", "10X" sequence used by p02 through p05 and p10.
      Rtf( "p00", "17X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "21X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // p00's numeric patterns are one "#" shorter than those of the other Arial8 keys. Both the
      // first two and the last are narrower by one leading "#".
      Rtf( "p00", "### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // The last numeric entry passes true for the flag in every Arial8 key. The two numeric
      // entries before it pass false.
      Rtf( "p00", "## ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );

      // p01 and p11 have identical entry lists. Any change to one has to be repeated in the other
      // to keep them equal.
      Rtf( "p01", "2X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "7X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "13X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // p01 and p11 put "37Z" and "Add.MM.yyyy" where p02 through p05 and p10 put "24X" and "10X".
      // These strings are passed to Rtf as they stand.
      Rtf( "p01", "37Z", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "Add.MM.yyyy", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // These two "#### ### ##0.00" entries are identical and are told apart only by position,
      // ahead of the shorter "### ### ##0.00" entry.
      Rtf( "p01", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );

      // p02, p03, p04 and p05 register the same eleven entries, so their rows differ only in the
      // FormatRow and border arguments given further down.
      Rtf( "p02", "2X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "7X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "13X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "24X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // In p02 through p05 this "10X" entry passes true for the flag, while p10 passes false in
      // the same slot.
      Rtf( "p02", "10X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );

      // Same entry list as p02.
      Rtf( "p03", "2X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "7X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "13X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "24X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "10X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );

      // Same entry list as p02.
      Rtf( "p04", "2X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "7X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "13X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "24X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "10X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );

      // Same entry list as p02.
      Rtf( "p05", "2X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p05", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p05", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p05", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p05", "7X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p05", "13X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p05", "24X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p05", "10X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p05", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p05", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p05", "### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );

      // Mirrors p01 entry for entry.
      Rtf( "p11", "2X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p11", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p11", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p11", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p11", "7X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p11", "13X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p11", "37Z", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p11", "Add.MM.yyyy", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p11", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p11", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p11", "### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );

      // p10 matches p02 except that its "10X" entry passes false, which leaves the last numeric
      // entry as the only one in p10 with the flag set.
      Rtf( "p10", "2X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p10", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p10", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p10", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p10", "7X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p10", "13X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p10", "24X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // This false in the flag is the only difference between p10 and p02.
      Rtf( "p10", "10X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p10", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p10", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p10", "### ### ##0.00", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      #endregion // Style

      //----- Rozmiar raportu -----
      this.Rozmiar( 0, 0 );
      this.Skala( 1, 100 );

      //----- Grupowanie komórek -----

      this.SeparatorBeforeFirstColumn( "x04", false );

      // x01 is the only "x" row whose FormatRow passes nonzero values in the second, fourth and
      // fifth numeric slots (4, 4 and 2). It also gets both a TopBorder and a BottomBorder in
      // DarkSlateGray.
      this.FormatRow( "x01", 4, 0, 5, 4, 2, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray );
      this.TopBorder( "x01", 0, 3, 1, 4, KnownColor.DarkSlateGray );
      this.BottomBorder( "x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray );
      // x02 and x03 get the same FormatRow arguments, all zeros except the 5 shared by every "x"
      // row, and no border calls.
      this.FormatRow( "x02", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray );
      this.FormatRow( "x03", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray );
      // x04 gets FormatRow and a BottomBorder but no TopBorder. Its BottomBorder arguments match
      // those of x01.
      this.FormatRow( "x04", 1, 0, 5, 0, 2, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray );
      this.BottomBorder( "x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray );

      // Every "p" row's FormatRow passes CourierNew12 and Black and a 0 in the second and third
      // numeric slots. This font argument is separate from the Arial8 and Verdana8 values given in
      // the Rtf calls above. x00 and p00 get no FormatRow call.
      this.FormatRow( "p01", 0, 0, 0, 0, 0, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      // p02 and p10 share 1, 1 in the last two slots but differ in the first (1 against 2). p03,
      // p04 and p05 use 6, 6 there.
      this.FormatRow( "p02", 1, 0, 0, 1, 1, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      this.FormatRow( "p03", 1, 0, 0, 6, 6, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      this.FormatRow( "p04", 1, 0, 0, 6, 6, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      this.FormatRow( "p05", 1, 0, 0, 6, 6, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      this.FormatRow( "p10", 2, 0, 0, 1, 1, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      // p11 gets all zeros here, like p01.
      this.FormatRow( "p11", 0, 0, 0, 0, 0, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      // The two Verdana8 rows, p21 and p22, both pass 2, 2 in the last two slots and differ only
      // in the first (2 against 1).
      this.FormatRow( "p21", 2, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      this.FormatRow( "p22", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );

      // p01's TopBorder is all zeros, and its BottomBorder passes 0 and 11 with zeros elsewhere.
      // Among the "p" rows, only p01 and the p21/p22 pair pass 0 in the third slot of their outer
      // border calls.
      this.TopBorder( "p01", 0, 0, 0, 0, KnownColor.Black );
      this.BottomBorder( "p01", 0, 11, 0, 0, 0, KnownColor.Black );
      // p02's TopBorder starts at 9 rather than 0. It is the only border call for a "p" row with a
      // first argument other than 0.
      this.TopBorder( "p02", 9, 11, 1, 1, KnownColor.Black );
      this.BottomBorder( "p02", 0, 11, 1, 1, 0, KnownColor.Black );
      // p03, p04 and p05 get matching top and bottom borders, 0, 11, 1, 6, which follow the 6, 6
      // values in their FormatRow calls.
      this.TopBorder( "p03", 0, 11, 1, 6, KnownColor.Black );
      this.BottomBorder( "p03", 0, 11, 1, 6, 0, KnownColor.Black );
      this.TopBorder( "p04", 0, 11, 1, 6, KnownColor.Black );
      this.BottomBorder( "p04", 0, 11, 1, 6, 0, KnownColor.Black );
      this.TopBorder( "p05", 0, 11, 1, 6, KnownColor.Black );
      this.BottomBorder( "p05", 0, 11, 1, 6, 0, KnownColor.Black );
      // p10 passes 1 in the fourth slot, and p11 below passes 0 there, on both top and bottom.
      this.TopBorder( "p10", 0, 11, 1, 1, KnownColor.Black );
      this.BottomBorder( "p10", 0, 11, 1, 1, 0, KnownColor.Black );
      this.TopBorder( "p11", 0, 11, 1, 0, KnownColor.Black );
      this.BottomBorder( "p11", 0, 11, 1, 0, 0, KnownColor.Black );
      // p21 takes the 0, 11 span on its top and 0, 0 on its bottom, and p22 the reverse below. The
      // outer edges of the two-row pair get the full span, and the edge they share gets the
      // narrower values.
      this.TopBorder( "p21", 0, 11, 0, 2, KnownColor.Black );
      this.BottomBorder( "p21", 0, 0, 0, 2, 0, KnownColor.Black );
      // All four p21/p22 border calls pass 0 and 2 in the third and fourth slots, so only the span
      // arguments differ between the top and bottom of the pair.
      this.TopBorder( "p22", 0, 0, 0, 2, KnownColor.Black );
      this.BottomBorder( "p22", 0, 11, 0, 2, 0, KnownColor.Black );
    }
  }
}

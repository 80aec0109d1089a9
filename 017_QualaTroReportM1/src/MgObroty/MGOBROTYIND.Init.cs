/*
 * Sets up the layout of one report by calling inherited ReportBase helpers in three stages:
 * per-column entries for each row key through Rtf, a few page-level values, and then row settings
 * and top and bottom borders for a subset of those keys. The keys fall into x keys with three
 * entries each and p and t keys with eleven entries each. The string keys are the only link
 * between the stages, so a key renamed in one call must be renamed in every call here that names
 * it, or the later settings land on a different key. Init passes only literal values; none of its
 * arguments come from data or fields.
 */
namespace QualaTro.Report.M1.MgObroty
{
    using QualaTro.Algor;
    using System.Drawing;

    public partial class MGOBROTYIND : ReportBase
    {
       

        /// <summary>
        /// Rtf calls that share a key sit one after another, and each key's run is the unit to
        /// edit. Every x key has three calls and every p or t key has eleven. The same numbers
        /// reappear as the second argument of the border calls at the end (3 for x01 and x04, 11
        /// for every p and t key). Moving, adding or dropping one Rtf call therefore changes a
        /// count that those border calls repeat.
        /// </summary>
        public override void Init()
        {

            // The numeric prefixes of the three x00 entries add to 37 + 5 + 43 = 85, the same sum
            // as every other x key, so changing one x key's prefixes makes its sum differ from the
            // other four. In every Rtf call in this method the first two colour arguments equal
            // each other and the third is White, so a key's colour is changed by editing the first
            // two together.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            // x01 is Left in all three entries with true throughout. Further down it is the only x
            // key given both a top and a bottom border, and the only one whose FormatRow starts
            // with 4.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            // x02 and x03 differ only in their third entry's alignment, Center for x02 and Right
            // for x03. Both receive the same FormatRow values below (0, 0, 5, 0, 0), and neither
            // is named in any border call.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            // x04 is the only x key whose boolean is false in all three entries. It is also the
            // only key passed to SeparatorBeforeFirstColumn, and it gets a bottom border but no
            // top border.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray , KnownColor.DarkSlateGray , KnownColor.White);
            // p21's prefixes run 3, 14, 40, 3, 12, 11, 12, 12, 12, 12, 12, which add to 143. Its
            // sixth, eighth and tenth entries are Right with false, and all other entries are Left
            // with true.
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p21", "40X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            // p22 repeats p21's eleven prefixes but is Left with true in every entry, so the two
            // keys differ only in those three entries. They also differ below: the first FormatRow
            // argument is 1 here against 2 for p21, and the third BottomBorder argument is 2 here
            // against 0 for p21.
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p22", "40X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            // p00's prefixes run 3, 14, 38, 3, 10, 11 and then five times 12, adding to 139. That
            // is 4 less than p21 because the third entry is 38 instead of 40 and the fifth is 10
            // instead of 12. All eleven entries are Left, true and Red. Neither p00 nor the
            // matching t00 is named in any FormatRow or border call.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00", "38X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            // p01's first four entries reuse p21's prefixes 3, 14, 40 and 3, centred and true. The
            // remaining seven carry a braced format string in place of a prefix and are
            // Right-aligned, which gives the eleven entries every p key has.
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01", "40X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            // The braced text has three semicolon-separated sections in the pattern of .NET custom
            // numeric formats: positive, negative and zero. The negative section repeats the digit
            // pattern after a minus sign, and the zero section is a single space. If the text is
            // applied as such a format, an exact zero is shown as a blank instead of 0.00. Each of
            // the seven numeric entries carries its own copy of the string, so changing how every
            // column looks means editing every copy.
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            // p11 matches p01 in every argument except its second entry, whose boolean is false.
            // It shares p01's FormatRow values (0, 0, 0, 2, 2) but, unlike p01, is not named in
            // any TopBorder or BottomBorder call.
            Rtf("p11", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p11", "14X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p11", "40X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            // p02 is Navy, with false in its first two entries and true in the third and fourth.
            // t02 further down repeats all eleven argument lists exactly and receives the same
            // FormatRow and border values, so a change meant to show in both keys has to be made
            // twice.
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("p02", "40X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            // p03 is MidnightBlue, with false in all four leading entries. p03 through p06 share
            // FormatRow values (4, 0, 0, 3, 3) and border values (0, 11, 2, 3). These differ from
            // the (0, 0, 0, 2, 2) and (0, 11, 0, 2) used for p01 and p02.
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.MidnightBlue , KnownColor.MidnightBlue , KnownColor.White);
            Rtf("p03", "14X", Fonts.Arial8, Alignment.Center, false, KnownColor.MidnightBlue , KnownColor.MidnightBlue , KnownColor.White);
            Rtf("p03", "40X", Fonts.Arial8, Alignment.Center, false, KnownColor.MidnightBlue , KnownColor.MidnightBlue , KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.MidnightBlue , KnownColor.MidnightBlue , KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.MidnightBlue , KnownColor.MidnightBlue , KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.MidnightBlue , KnownColor.MidnightBlue , KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.MidnightBlue , KnownColor.MidnightBlue , KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.MidnightBlue , KnownColor.MidnightBlue , KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.MidnightBlue , KnownColor.MidnightBlue , KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.MidnightBlue , KnownColor.MidnightBlue , KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.MidnightBlue , KnownColor.MidnightBlue , KnownColor.White);
            // p04 and p05, which comes next, have identical argument lists in all eleven entries
            // and receive identical FormatRow and border values. In this method only the key
            // string tells them apart.
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p04", "14X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p04", "40X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p05", "14X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p05", "40X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen , KnownColor.DarkGreen , KnownColor.White);
            // p06 is Black, with false in its first four entries, like p03 to p05. Its colour
            // matches p01, p11, p21 and p22, while its FormatRow and border values match p03 to
            // p05.
            Rtf("p06", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p06", "14X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p06", "40X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p06", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p06", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            // t00 repeats p00's prefixes (adding to 139), colour and booleans. The only difference
            // is that the third entry, prefix 38, is Center where p00 has Left.
            Rtf("t00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("t00", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("t00", "38X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("t00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("t00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("t00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("t00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("t00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("t00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("t00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("t00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red , KnownColor.Red , KnownColor.White);
            // t02 duplicates p02 entry for entry: Navy, false in the first two entries, and true
            // in the rest. Its numeric columns use the same braced format string.
            Rtf("t02", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("t02", "14X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("t02", "40X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("t02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("t02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("t02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("t02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("t02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("t02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("t02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            Rtf("t02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy , KnownColor.Navy , KnownColor.White);
            // Rozmiar, Orientacja and Skala are the only calls in Init that take no row key. They
            // sit between the Rtf runs and the per-key row calls and receive the fixed literals
            // (0, 0), true and (100, 100).
            Rozmiar(0, 0);
            Orientacja(true);
            Skala(100, 100);
            // This is the only SeparatorBeforeFirstColumn call, made for x04 alone with false. No
            // other key receives it.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow takes a key, five integers, a font and a colour. The x keys get
            // CourierNew10 here although their Rtf entries name Tahoma10, and the colour
            // DarkSlateGray matches their Rtf colour. The third integer is 5 for every x key and 0
            // for every p and t key. x00 is not named in any FormatRow call.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The top and bottom borders of x01 share their first three integers, 0, 3 and 1. The
            // fourth is 4 for the top and 2 for the bottom. BottomBorder takes one more integer
            // than TopBorder, and that extra integer is 0 in every BottomBorder call in this
            // method.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 receive identical values here, and these are their only calls after the
            // Rtf runs.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04's bottom border repeats x01's bottom values (0, 3, 1, 2, 0), so the two keys'
            // bottom borders match. x04's first FormatRow integer is 1, against 4 for x01 and 0
            // for x02 and x03.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // For the p and t keys, FormatRow always passes CourierNew12 and Black, even for keys
            // whose Rtf colour is Navy, MidnightBlue or DarkGreen. p11, p01, p02 and t02 share 0,
            // 0, 0, 2, 2.
            FormatRow("p11", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p03 to p06 use 4, 0, 0, 3, 3. Their leading 4 matches x01, and their last two
            // integers are the only 3s passed to FormatRow.
            FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // p21 and p22 share 0, 0, 2, 2 after the first integer, which is 2 for p21 and 1 for
            // p22. p00 and t00 get no FormatRow call at all.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("t02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Each bordered key gets a TopBorder call followed by a BottomBorder call, with 11 as
            // the second integer each time. The third and fourth integers are 0 and 2 for p01,
            // p02, p21, t02 and the top of p22, and 2 and 3 for p03 to p06. x00, x02, x03, p00,
            // p11 and t00 have no border calls.
            TopBorder("p01", 0, 11, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 11, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 11, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 11, 0, 2, 0, KnownColor.Black);
            // From p03 to p06 each TopBorder and BottomBorder pair carries the same 2 and 3, so
            // the top and bottom of these four keys stay in step.
            TopBorder("p03", 0, 11, 2, 3, KnownColor.Black);
            BottomBorder("p03", 0, 11, 2, 3, 0, KnownColor.Black);
            TopBorder("p04", 0, 11, 2, 3, KnownColor.Black);
            BottomBorder("p04", 0, 11, 2, 3, 0, KnownColor.Black);
            TopBorder("p05", 0, 11, 2, 3, KnownColor.Black);
            BottomBorder("p05", 0, 11, 2, 3, 0, KnownColor.Black);
            TopBorder("p06", 0, 11, 2, 3, KnownColor.Black);
            BottomBorder("p06", 0, 11, 2, 3, 0, KnownColor.Black);
            // p21's top and bottom use the same 0 and 2 as p01, p02 and t02.
            TopBorder("p21", 0, 11, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 11, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 11, 0, 2, KnownColor.Black);
            // p22's bottom border has 2 as its third integer while its top uses 0. It is the only
            // bordered p or t key whose top and bottom differ in that position.
            BottomBorder("p22", 0, 11, 2, 2, 0, KnownColor.Black);
            // This final border pair for t02 copies p02's values exactly. It is the last
            // configuration step in Init, so every key named above has had all its settings passed
            // by this point.
            TopBorder("t02", 0, 11, 0, 2, KnownColor.Black);
            BottomBorder("t02", 0, 11, 0, 2, 0, KnownColor.Black);
        }
    }
}

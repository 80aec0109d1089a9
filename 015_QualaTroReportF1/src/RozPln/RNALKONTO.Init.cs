/*
 * Configures the report object through one fixed run of calls on itself: Rtf groups first, then
 * Rozmiar and Skala, then SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder. Rtf
 * calls are grouped by a short key string. There are five x keys with three calls each and
 * seventeen p or P keys with fourteen calls each. Each call passes a format string, a font, an
 * alignment, a flag and three KnownColor values. The later calls refer back to the same keys, so
 * changing a key means checking both its Rtf group and its row and border calls. No fields are
 * declared here; all values are literals.
 */
namespace QualaTro.Report.F1.RozPln {
    using QualaTro.Algor;
    using Color = System.Drawing.KnownColor;


    public partial class RNALKONTO : ReportBase {
        /// <summary>
        /// Overrides ReportBase.Init and takes no input, so every value it passes is a literal. The
        /// order is fixed: all Rtf groups first, then the two calls that take no key, then the
        /// separator, row and border calls for each key. Each key named in that last part already
        /// has its Rtf group above. Keeping a new key's Rtf calls ahead of its FormatRow or border
        /// calls avoids relying on how those methods treat a key they have not yet seen.
        /// </summary>
        public override void Init() {
            // style01
            this.Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
            // Every x key uses the same three format strings, 37X, 5X and 43X, in that order, and
            // their numeric prefixes add up to 85. Editing one string in one x key makes it differ
            // from the others. Color is the KnownColor enumeration through the alias at the top,
            // so DarkSlateGray and White are enum members, not System.Drawing.Color values.
            this.Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
            this.Rtf("x00", "43X",Fonts.Tahoma10, Alignment.Center, true, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
            // x01 repeats x00 argument for argument, except that all three calls pass
            // Alignment.Left instead of Center.
            this.Rtf("x01", "37X",Fonts.Tahoma10, Alignment.Left, true, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
            this.Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left, true, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
            this.Rtf("x01", "43X",Fonts.Tahoma10, Alignment.Left, true, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
            // x02 is the first x key whose three calls differ in alignment: Right, Left and Center
            // for 37X, 5X and 43X. x03 below changes only the last of these to Right.
            this.Rtf("x02", "37X",Fonts.Tahoma10, Alignment.Right, true, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
            this.Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left, true, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
            this.Rtf("x02", "43X",Fonts.Tahoma10, Alignment.Center, true, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
            this.Rtf("x03", "37X",Fonts.Tahoma10, Alignment.Right, true, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
            this.Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left, true, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
            this.Rtf("x03", "43X",Fonts.Tahoma10, Alignment.Right, true, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
            // x04 is the only x key whose calls pass false as the flag, and it pairs Right on the
            // first string with Center on the other two. It is also the only x key given
            // SeparatorBeforeFirstColumn further down.
            this.Rtf("x04", "37X",Fonts.Tahoma10, Alignment.Right, false, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
            this.Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
            this.Rtf("x04", "43X",Fonts.Tahoma10, Alignment.Center, false, Color.DarkSlateGray, Color.DarkSlateGray, Color.White);
      


            // style01
            this.Rtf("p00", "4X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            // p00 has fourteen calls, the same count as every other p and P key. Its strings run
            // 4X, 2X, 14X, 16X, three 3X, then 4X, 8X, 12X, 14X, 14X, 4X and 11X. The first three
            // calls pass false as the flag and the rest pass true.
            this.Rtf("p00", "2X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p00", "14X",              Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p00", "16X",              Fonts.Arial8, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            // From here the three 3X calls and the 4X after them switch from Arial8 to Arial7, the
            // only font change within p00.
            this.Rtf("p00", "3X",               Fonts.Arial7, Alignment.Center, true, Color.Black, Color.Black, Color.White);
            this.Rtf("p00", "3X",               Fonts.Arial7, Alignment.Center, true, Color.Black, Color.Black, Color.White);
            this.Rtf("p00", "3X",               Fonts.Arial7, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p00", "4X",               Fonts.Arial7, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p00", "8X",               Fonts.Arial8, Alignment.Center, true, Color.Black, Color.Black, Color.White);
            this.Rtf("p00", "12X",              Fonts.Arial8, Alignment.Center, true, Color.Black, Color.Black, Color.White);
            this.Rtf("p00", "14X",              Fonts.Arial8, Alignment.Center, true, Color.Black, Color.Black, Color.White);
            this.Rtf("p00", "14X",              Fonts.Arial8, Alignment.Center, true, Color.Black, Color.Black, Color.White);
            this.Rtf("p00", "4X",               Fonts.Arial8, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p00", "11X",              Fonts.Arial8, Alignment.Center, true,  Color.Black, Color.Black, Color.White);

            // style11
            this.Rtf("p21", "4X",               Fonts.Verdana8, Alignment.Center, false, Color.DarkGreen, Color.DarkGreen, Color.White);
            // p21 is the only p key with colors other than Black. Its first four calls pass
            // DarkGreen and the next two pass Brown as the first two colors, with White kept
            // third. All fourteen calls use Verdana8. Against p00, the wider strings change from
            // 14X, 16X, 8X, 12X, 14X, 14X, 11X to 11X, 19X, 8X, 8X, 12X, 12X, 10X.
            this.Rtf("p21", "2X",               Fonts.Verdana8, Alignment.Left,   false, Color.DarkGreen, Color.DarkGreen, Color.White);
            this.Rtf("p21", "11X",              Fonts.Verdana8, Alignment.Left,   false, Color.DarkGreen, Color.DarkGreen, Color.White);
            this.Rtf("p21", "19X",              Fonts.Verdana8, Alignment.Left,   true,  Color.DarkGreen, Color.DarkGreen, Color.White);
            // The two Brown calls sit on the first two 3X strings and differ in alignment and
            // flag: Center with false, then Left with true. The third 3X goes back to Black.
            this.Rtf("p21", "3X",               Fonts.Verdana8, Alignment.Center, false, Color.Brown, Color.Brown, Color.White);
            this.Rtf("p21", "3X",               Fonts.Verdana8, Alignment.Left,   true, Color.Brown, Color.Brown, Color.White);
            this.Rtf("p21", "3X",               Fonts.Verdana8, Alignment.Left,   false, Color.Black, Color.Black, Color.White);
            this.Rtf("p21", "4X",               Fonts.Verdana8, Alignment.Left,   true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p21", "8X",               Fonts.Verdana8, Alignment.Left,   true, Color.Black, Color.Black, Color.White);
            this.Rtf("p21", "8X",               Fonts.Verdana8, Alignment.Left,   true, Color.Black, Color.Black, Color.White);
            this.Rtf("p21", "12X",              Fonts.Verdana8, Alignment.Left,   true, Color.Black, Color.Black, Color.White);
            this.Rtf("p21", "12X",              Fonts.Verdana8, Alignment.Left,   true, Color.Black, Color.Black, Color.White);
            this.Rtf("p21", "4X",               Fonts.Verdana8, Alignment.Left,   true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p21", "10X",              Fonts.Verdana8, Alignment.Left,   true,  Color.Black, Color.Black, Color.White);


            // p22 has the same format strings, font and flags as p21. Within these calls it
            // differs only in that all its colors are Black and its first 3X call is Left rather
            // than Center. Its FormatRow and border values below differ as well.
            this.Rtf("p22", "4X",               Fonts.Verdana8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p22", "2X",               Fonts.Verdana8, Alignment.Left,   false, Color.Black, Color.Black, Color.White);
            this.Rtf("p22", "11X",              Fonts.Verdana8, Alignment.Left,   false, Color.Black, Color.Black, Color.White);
            this.Rtf("p22", "19X",              Fonts.Verdana8, Alignment.Left,   true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p22", "3X",               Fonts.Verdana8, Alignment.Left,   false, Color.Black, Color.Black, Color.White);
            this.Rtf("p22", "3X",               Fonts.Verdana8, Alignment.Left,   true, Color.Black, Color.Black, Color.White);
            this.Rtf("p22", "3X",               Fonts.Verdana8, Alignment.Left,   false, Color.Black, Color.Black, Color.White);
            this.Rtf("p22", "4X",               Fonts.Verdana8, Alignment.Left,   true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p22", "8X",               Fonts.Verdana8, Alignment.Left,   true, Color.Black, Color.Black, Color.White);
            this.Rtf("p22", "8X",               Fonts.Verdana8, Alignment.Left,   true, Color.Black, Color.Black, Color.White);
            this.Rtf("p22", "12X",              Fonts.Verdana8, Alignment.Left,   true, Color.Black, Color.Black, Color.White);
            this.Rtf("p22", "12X",              Fonts.Verdana8, Alignment.Left,   true, Color.Black, Color.Black, Color.White);
            this.Rtf("p22", "4X",               Fonts.Verdana8, Alignment.Left,   true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p22", "10X",              Fonts.Verdana8, Alignment.Left,   true,  Color.Black, Color.Black, Color.White);

            // style02
            this.Rtf("p01", "4X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            // p01 starts the keys whose last six calls are two Add.MM.yyyy strings, two #######
            // ### ##0.00 strings, #### and ####### ###.##. The same six trailing strings appear in
            // p11, p05, p10, p19, p20, P01 and P11, with p10 varying one of them.
            this.Rtf("p01", "2X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p01", "16X",              Fonts.Verdana8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            // Y-suffixed strings appear only in the fourth call of p01, p11, p03, p04, P01, P11,
            // P03 and P04. The other keys use an X suffix there, except p05.
            this.Rtf("p01", "15Y",              Fonts.Arial7, Alignment.Right,  false, Color.Black, Color.Black, Color.White);
            // Only p01 and p11 use Arial5, on their first two 3X calls. These are also the only
            // calls in the method passing Alignment.Justify and Alignment.Like. The third 3X call
            // returns to Arial7 and Center.
            this.Rtf("p01", "3X",               Fonts.Arial5, Alignment.Justify, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p01", "3X",               Fonts.Arial5, Alignment.Like, true, Color.Black, Color.Black, Color.White);
            this.Rtf("p01", "3X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p01", "4X",               Fonts.Arial7, Alignment.Right,  true,  Color.Black, Color.Black, Color.White);
            // The two Add.MM.yyyy calls differ only in the flag, false then true. The two #######
            // ### ##0.00 calls below repeat that false-then-true pairing.
            this.Rtf("p01", "Add.MM.yyyy",      Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p01", "Add.MM.yyyy",      Fonts.Arial7, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p01", "####### ### ##0.00", Fonts.Arial8, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p01", "####### ### ##0.00", Fonts.Arial8, Alignment.Right, true,  Color.Black, Color.Black, Color.White);
            // The #### flag varies by key: it is true in p01, p11, P01 and P11, and false in p02,
            // p03, p04, p05, p10, p19, p20, P03 and P04. The ####### ###.## call passes true in
            // every key that has it.
            this.Rtf("p01", "####",             Fonts.Arial8, Alignment.Right, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p01", "####### ###.##",   Fonts.Arial8, Alignment.Right, true,  Color.Black, Color.Black, Color.White);

            // Every call for p11, here and in the format and border sections, has the same
            // arguments as the matching call for p01. Nothing in this method configures the two
            // keys differently.
            this.Rtf("p11", "4X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p11", "2X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p11", "16X",              Fonts.Verdana8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p11", "15Y",              Fonts.Arial7, Alignment.Right,  false, Color.Black, Color.Black, Color.White);
            this.Rtf("p11", "3X",               Fonts.Arial5, Alignment.Justify, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p11", "3X",               Fonts.Arial5, Alignment.Like, true, Color.Black, Color.Black, Color.White);
            this.Rtf("p11", "3X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p11", "4X",               Fonts.Arial7, Alignment.Right,  true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p11", "Add.MM.yyyy",      Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p11", "Add.MM.yyyy",      Fonts.Arial7, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p11", "####### ### ##0.00", Fonts.Arial8, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p11", "####### ### ##0.00", Fonts.Arial8, Alignment.Right, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p11", "####",             Fonts.Arial8, Alignment.Right, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p11", "####### ###.##",   Fonts.Arial8, Alignment.Right, true,  Color.Black, Color.Black, Color.White);

            // p02 uses Tahoma7 throughout and passes true on only three calls: 8X, the second
            // amount string and ####### ###.##. Its ninth and tenth calls hold 8X and 7X where
            // most keys hold the two date strings. It is the only key whose fourth string is 18X.
            this.Rtf("p02", "4X",               Fonts.Tahoma7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p02", "2X",               Fonts.Tahoma7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p02", "11X",              Fonts.Tahoma7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p02", "18X",              Fonts.Tahoma7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p02", "3X",               Fonts.Tahoma7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p02", "3X",               Fonts.Tahoma7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p02", "3X",               Fonts.Tahoma7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p02", "4X",               Fonts.Tahoma7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p02", "8X",               Fonts.Tahoma7, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p02", "7X",               Fonts.Tahoma7, Alignment.Right,  false, Color.Black, Color.Black, Color.White);
            this.Rtf("p02", "####### ### ##0.00", Fonts.Tahoma7, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p02", "####### ### ##0.00", Fonts.Tahoma7, Alignment.Right, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p02", "####",             Fonts.Tahoma7, Alignment.Right, false,  Color.Black, Color.Black, Color.White);
            this.Rtf("p02", "####### ###.##",   Fonts.Tahoma7, Alignment.Right, true,  Color.Black, Color.Black, Color.White);

            // p03 uses Tahoma8Bold on its first four calls and Tahoma7Bold on the other ten. p04
            // below uses Tahoma8Bold throughout and otherwise differs only in its fourth string,
            // 20Y instead of 37Y.
            this.Rtf("p03", "4X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p03", "2X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p03", "11X",              Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p03", "37Y",              Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p03", "3X",               Fonts.Tahoma7Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p03", "3X",               Fonts.Tahoma7Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p03", "3X",               Fonts.Tahoma7Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p03", "4X",               Fonts.Tahoma7Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p03", "Add.MM.yyyy",      Fonts.Tahoma7Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            // p03 and p04 have a single Add.MM.yyyy call followed by 9X with Right and true, where
            // keys such as p01 have a second date string. P03 and P04 copy this layout.
            this.Rtf("p03", "9X",               Fonts.Tahoma7Bold, Alignment.Right, true,   Color.Black, Color.Black, Color.White);
            this.Rtf("p03", "####### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p03", "####### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p03", "####",             Fonts.Tahoma7Bold, Alignment.Right, false,  Color.Black, Color.Black, Color.White);
            this.Rtf("p03", "####### ###.##",   Fonts.Tahoma7Bold, Alignment.Right, true,   Color.Black, Color.Black, Color.White);

 
            this.Rtf("p04", "4X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p04", "2X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p04", "11X",              Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p04", "20Y",              Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p04", "3X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p04", "3X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p04", "3X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p04", "4X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p04", "Add.MM.yyyy",      Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p04", "9X",               Fonts.Tahoma8Bold, Alignment.Right, true,   Color.Black, Color.Black, Color.White);
            this.Rtf("p04", "####### ### ##0.00", Fonts.Tahoma8Bold, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p04", "####### ### ##0.00", Fonts.Tahoma8Bold, Alignment.Right, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p04", "####",             Fonts.Tahoma8Bold, Alignment.Right, false,  Color.Black, Color.Black, Color.White);
            this.Rtf("p04", "####### ###.##",   Fonts.Tahoma8Bold, Alignment.Right, true,   Color.Black, Color.Black, Color.White);

            // p05 keeps p01's first two calls but uses 17X for the third. Its three 3X calls and
            // the 4X after them use Arial8 and Center instead of Arial5 with Justify, Like or
            // Right.
            this.Rtf("p05", "4X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p05", "2X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p05", "17X",              Fonts.Verdana8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            // This long literal is the only fourth-call string in the method that is not a number
            // followed by X or Y. It is passed with Arial7 and Right.
            this.Rtf("p05", "xXXXXXXXXXXXXXXXXXXX", Fonts.Arial7, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p05", "3X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p05", "3X",               Fonts.Arial8, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p05", "3X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p05", "4X",               Fonts.Arial8, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p05", "Add.MM.yyyy",      Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p05", "Add.MM.yyyy",      Fonts.Arial7, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("p05", "####### ### ##0.00", Fonts.Arial8, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p05", "####### ### ##0.00", Fonts.Arial8, Alignment.Right, true, Color.Black, Color.Black, Color.White);
            this.Rtf("p05", "####",             Fonts.Arial8, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p05", "####### ###.##",   Fonts.Arial8, Alignment.Right, true, Color.Black, Color.Black, Color.White);

            // p10 uses Tahoma8Bold for every call and passes false on every call except the last.
            this.Rtf("p10", "4X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p10", "2X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p10", "11X",              Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p10", "19X",              Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p10", "3X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p10", "3X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p10", "3X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p10", "4X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p10", "Add.MM.yyyy",      Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p10", "Add.MM.yyyy",      Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            // This first amount string has six leading # characters, while the second and every
            // other key's amount strings have seven. Both p10 amount calls pass false, as in p19
            // and p20; most other keys pair false then true.
            this.Rtf("p10", "###### ### ##0.00",Fonts.Tahoma8Bold, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p10", "####### ### ##0.00",Fonts.Tahoma8Bold, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p10", "####",             Fonts.Tahoma8Bold, Alignment.Right, false,  Color.Black, Color.Black, Color.White);
            this.Rtf("p10", "####### ###.##",   Fonts.Tahoma8Bold, Alignment.Right, true,   Color.Black, Color.Black, Color.White);

            // p19 and p20 pass identical arguments in all fourteen calls, and their FormatRow
            // calls match too. Only their BottomBorder values set them apart. The only true flag
            // in either key is on the last call.
            this.Rtf("p19", "4X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p19", "2X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p19", "11X",              Fonts.Verdana8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            // Arial6 appears only here, in the fourth call of p19 and p20.
            this.Rtf("p19", "20X",              Fonts.Arial6, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p19", "3X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p19", "3X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p19", "3X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p19", "4X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p19", "Add.MM.yyyy",      Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p19", "Add.MM.yyyy",      Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p19", "####### ### ##0.00", Fonts.Arial8, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p19", "####### ### ##0.00", Fonts.Arial8, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p19", "####",             Fonts.Arial8, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p19", "####### ###.##",   Fonts.Arial8, Alignment.Right, true,  Color.Black, Color.Black, Color.White);

            // Kept equal to p19 call for call; editing one without the other makes them differ
            // beyond their BottomBorder values.
            this.Rtf("p20", "4X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p20", "2X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p20", "11X",              Fonts.Verdana8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p20", "20X",              Fonts.Arial6, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p20", "3X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p20", "3X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p20", "3X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p20", "4X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p20", "Add.MM.yyyy",      Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p20", "Add.MM.yyyy",      Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p20", "####### ### ##0.00", Fonts.Arial8, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p20", "####### ### ##0.00", Fonts.Arial8, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p20", "####",             Fonts.Arial8, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("p20", "####### ###.##",   Fonts.Arial8, Alignment.Right, true,  Color.Black, Color.Black, Color.White);

            // P00 repeats p00 call for call and differs only in letter case. Whether the two stay
            // apart depends on how Rtf and the later calls compare key strings. Like p00, P00 is
            // given SeparatorBeforeFirstColumn below.
            this.Rtf("P00", "4X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P00", "2X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P00", "14X",              Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P00", "16X",              Fonts.Arial8, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P00", "3X",               Fonts.Arial7, Alignment.Center, true, Color.Black, Color.Black, Color.White);
            this.Rtf("P00", "3X",               Fonts.Arial7, Alignment.Center, true, Color.Black, Color.Black, Color.White);
            this.Rtf("P00", "3X",               Fonts.Arial7, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P00", "4X",               Fonts.Arial7, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P00", "8X",               Fonts.Arial8, Alignment.Center, true, Color.Black, Color.Black, Color.White);
            this.Rtf("P00", "12X",              Fonts.Arial8, Alignment.Center, true, Color.Black, Color.Black, Color.White);
            this.Rtf("P00", "14X",              Fonts.Arial8, Alignment.Center, true, Color.Black, Color.Black, Color.White);
            this.Rtf("P00", "14X",              Fonts.Arial8, Alignment.Center, true, Color.Black, Color.Black, Color.White);
            this.Rtf("P00", "4X",               Fonts.Arial8, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P00", "11X",              Fonts.Arial8, Alignment.Center, true,  Color.Black, Color.Black, Color.White);

            // style02
            this.Rtf("P01", "4X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            // P01 matches p05 in every call but two. Its fourth call is 20Y in Arial8 instead of
            // p05's long string in Arial7, and its #### call passes true.
            this.Rtf("P01", "2X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P01", "17X",              Fonts.Verdana8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P01", "20Y",              Fonts.Arial8, Alignment.Right,  false, Color.Black, Color.Black, Color.White);
            this.Rtf("P01", "3X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P01", "3X",               Fonts.Arial8, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P01", "3X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P01", "4X",               Fonts.Arial8, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P01", "Add.MM.yyyy",      Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P01", "Add.MM.yyyy",      Fonts.Arial7, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P01", "####### ### ##0.00", Fonts.Arial8, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P01", "####### ### ##0.00", Fonts.Arial8, Alignment.Right, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P01", "####",             Fonts.Arial8, Alignment.Right, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P01", "####### ###.##",   Fonts.Arial8, Alignment.Right, true,  Color.Black, Color.Black, Color.White);

            // P11 has the same Rtf and border arguments as P01, but unlike P01 it is never passed
            // to FormatRow.
            this.Rtf("P11", "4X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P11", "2X",               Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P11", "17X",              Fonts.Verdana8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P11", "20Y",              Fonts.Arial8, Alignment.Right,  false, Color.Black, Color.Black, Color.White);
            this.Rtf("P11", "3X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P11", "3X",               Fonts.Arial8, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P11", "3X",               Fonts.Arial8, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P11", "4X",               Fonts.Arial8, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P11", "Add.MM.yyyy",      Fonts.Arial7, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P11", "Add.MM.yyyy",      Fonts.Arial7, Alignment.Center, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P11", "####### ### ##0.00", Fonts.Arial8, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P11", "####### ### ##0.00", Fonts.Arial8, Alignment.Right, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P11", "####",             Fonts.Arial8, Alignment.Right, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P11", "####### ###.##",   Fonts.Arial8, Alignment.Right, true,  Color.Black, Color.Black, Color.White);

            // P03 repeats p03 call for call, and P04 repeats p04. What sets the upper-case pair
            // apart comes later: FormatRow gives them all zeros instead of 0, 0, 0, 2, 2, and
            // their border calls pass different numbers.
            this.Rtf("P03", "4X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P03", "2X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P03", "11X",              Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P03", "37Y",              Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P03", "3X",               Fonts.Tahoma7Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P03", "3X",               Fonts.Tahoma7Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P03", "3X",               Fonts.Tahoma7Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P03", "4X",               Fonts.Tahoma7Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P03", "Add.MM.yyyy",      Fonts.Tahoma7Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P03", "9X",               Fonts.Tahoma7Bold, Alignment.Right, true,   Color.Black, Color.Black, Color.White);
            this.Rtf("P03", "####### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P03", "####### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, true,   Color.Black, Color.Black, Color.White);
            this.Rtf("P03", "####",             Fonts.Tahoma7Bold, Alignment.Right, false,  Color.Black, Color.Black, Color.White);
            this.Rtf("P03", "####### ###.##",   Fonts.Tahoma7Bold, Alignment.Right, true,   Color.Black, Color.Black, Color.White);

            // Identical to the p04 group, including the 20Y fourth string.
            this.Rtf("P04", "4X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P04", "2X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P04", "11X",              Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P04", "20Y",              Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P04", "3X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P04", "3X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P04", "3X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P04", "4X",               Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P04", "Add.MM.yyyy",      Fonts.Tahoma8Bold, Alignment.Center, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P04", "9X",               Fonts.Tahoma8Bold, Alignment.Right, true,   Color.Black, Color.Black, Color.White);
            this.Rtf("P04", "####### ### ##0.00", Fonts.Tahoma8Bold, Alignment.Right, false, Color.Black, Color.Black, Color.White);
            this.Rtf("P04", "####### ### ##0.00", Fonts.Tahoma8Bold, Alignment.Right, true,  Color.Black, Color.Black, Color.White);
            this.Rtf("P04", "####",             Fonts.Tahoma8Bold, Alignment.Right, false,  Color.Black, Color.Black, Color.White);
            this.Rtf("P04", "####### ###.##",   Fonts.Tahoma8Bold, Alignment.Right, true,   Color.Black, Color.Black, Color.White);

            // settings01
            this.Rozmiar(0, 0);
            // Skala, like Rozmiar above, takes no key string, unlike every other call in Init.
            // Both run after all Rtf groups and before any separator, row or border call.
            this.Skala(1, 87);

            // format
            this.SeparatorBeforeFirstColumn("x04", false);
            // FormatRow takes the key, five integers, a font and a color. The x keys pass
            // CourierNew10 and DarkSlateGray, the same color as their Rtf calls, while the p and P
            // keys pass CourierNew12 and Black. x00 gets no FormatRow call.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, Color.DarkSlateGray);
            // TopBorder takes four integers and BottomBorder five. The x borders use 3 in the
            // second position, and the p and P borders never exceed 14 there; these match the
            // per-key Rtf call counts of each family.
            this.TopBorder("x01", 0, 3, 1, 4, Color.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, Color.DarkSlateGray);
            // x02 and x03 pass the same values, with zeros everywhere except the 5 that every x
            // key passes third. Neither gets a border call.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, Color.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, Color.DarkSlateGray);
            // x04 differs from x01 in the first and fourth integers, 1 and 0 against 4 and 4. Its
            // BottomBorder below repeats x01's values exactly, and it gets no TopBorder.
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, Color.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, Color.DarkSlateGray);

            // format
            this.SeparatorBeforeFirstColumn("p00", false);
            // SeparatorBeforeFirstColumn is called, with false, for exactly three keys: x04, p00
            // and P00. p00 and P00 get no FormatRow or border call, so this is the only row
            // setting either receives here.
            this.SeparatorBeforeFirstColumn("P00", false);
            // p21 and p22 differ only in the first integer, 2 and 1. Their border calls below swap
            // values between top and bottom.
            this.FormatRow("p21", 2, 0, 0, 2, 1, Fonts.CourierNew12, Color.Black);
            this.FormatRow("p22", 1, 0, 0, 2, 1, Fonts.CourierNew12, Color.Black);
            this.FormatRow("p01", 0, 0, 0, 0, 0, Fonts.CourierNew12, Color.Black);
            this.FormatRow("p02", 1, 0, 0, 1, 0, Fonts.CourierNew12, Color.Black);
            this.FormatRow("p03", 0, 0, 0, 2, 2, Fonts.CourierNew12, Color.Black);
            this.FormatRow("p04", 0, 0, 0, 2, 2, Fonts.CourierNew12, Color.Black);
            this.FormatRow("p05", 1, 0, 0, 0, 0, Fonts.CourierNew12, Color.Black);
            // p10 passes 8 as its fourth integer, the largest value in any FormatRow call. Among
            // the p and P keys, only p21, p22, p02, p03, p04, p05, p10, p19 and p20 pass anything
            // but zeros.
            this.FormatRow("p10", 0, 0, 0, 8, 2, Fonts.CourierNew12, Color.Black);
            this.FormatRow("p11", 0, 0, 0, 0, 0, Fonts.CourierNew12, Color.Black);
            this.FormatRow("p19", 1, 0, 0, 0, 0, Fonts.CourierNew12, Color.Black);
            this.FormatRow("p20", 1, 0, 0, 0, 0, Fonts.CourierNew12, Color.Black);
            // All three upper-case keys here pass zeros, unlike p03 and p04, which share their Rtf
            // groups with P03 and P04.
            this.FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, Color.Black);
            this.FormatRow("P03", 0, 0, 0, 0, 0, Fonts.CourierNew12, Color.Black);
            this.FormatRow("P04", 0, 0, 0, 0, 0, Fonts.CourierNew12, Color.Black);

            // Border calls come as a TopBorder and BottomBorder pair for each key listed. x00,
            // x02, x03, p00 and P00 get none. p01 passes zeros to TopBorder, and its BottomBorder
            // has a nonzero value, 14, only in the second position.
            this.TopBorder("p01", 0, 0, 0, 0, Color.Black);
            this.BottomBorder("p01", 0, 14, 0, 0, 0, Color.Black);
            this.TopBorder("p02", 0, 14, 1, 1, Color.Black);
            // p02 is the only key whose BottomBorder starts at 9, and p19 is the only other key
            // starting above 0, at 10. p02's second value, 12, is below the 14 used by most bottom
            // borders.
            this.BottomBorder("p02", 9, 12, 1, 0, 1, Color.Black);
            this.TopBorder("p03", 0, 14, 1, 2, Color.Black);
            this.BottomBorder("p03", 0, 14, 1, 2, 0, Color.Black);
            this.TopBorder("p04", 0, 14, 2, 2, Color.Black);
            this.BottomBorder("p04", 0, 14, 2, 2, 0, Color.Black);
            this.TopBorder("p05", 0, 0, 0, 0, Color.Black);
            // The last BottomBorder integer is 15 here for p05, 1 for p02 and 2 for p19; every
            // other BottomBorder passes 0 there.
            this.BottomBorder("p05", 0, 14, 0, 0, 15, Color.Black);
            // p10 is the only key passing 10 in both the second and fourth TopBorder positions.
            // Its BottomBorder also uses 10, not 14, in the second position.
            this.TopBorder("p10", 0, 10, 0, 10, Color.Black);
            this.BottomBorder("p10", 0, 10, 0, 2, 0, Color.Black);
            // p21 and p22 mirror each other: p21 passes 14 to TopBorder and 0 to BottomBorder in
            // the second position, p22 the reverse. All four calls pass 2 in the fourth position.
            this.TopBorder("p21", 0, 14, 0, 2, Color.Black);
            this.BottomBorder("p21", 0, 0, 0, 2, 0, Color.Black);
            this.TopBorder("p22", 0, 0, 0, 2, Color.Black);
            this.BottomBorder("p22", 0, 14, 0, 2, 0, Color.Black);
            this.TopBorder("p11", 0, 0, 0, 0, Color.Black);
            this.BottomBorder("p11", 0, 14, 0, 0, 0, Color.Black);
            this.TopBorder("p19", 0, 0, 0, 0, Color.Black);
            // This is the only call where p19 and p20 differ: p19's BottomBorder passes 10, 14, 1,
            // 0, 2 and p20's passes 0, 14, 1, 0, 0.
            this.BottomBorder("p19", 10, 14, 1, 0, 2, Color.Black);
            this.TopBorder("p20", 0, 0, 0, 0, Color.Black);
            this.BottomBorder("p20", 0, 14, 1, 0, 0, Color.Black);
            this.TopBorder("P01", 0, 0, 0, 0, Color.Black);
            this.BottomBorder("P01", 0, 14, 0, 0, 0, Color.Black);
            this.TopBorder("P11", 0, 0, 0, 0, Color.Black);
            this.BottomBorder("P11", 0, 14, 0, 0, 0, Color.Black);
            // P03 and P04 pass the same border values, 0, 14, 1, 0 to TopBorder and 0, 14, 1, 0, 0
            // to BottomBorder. By contrast, p03 and p04 pass 2 in the fourth position, and p04
            // also passes 2 in the third.
            this.TopBorder("P03", 0, 14, 1, 0, Color.Black);
            this.BottomBorder("P03", 0, 14, 1, 0, 0, Color.Black);
            this.TopBorder("P04", 0, 14, 1, 0, Color.Black);
            this.BottomBorder("P04", 0, 14, 1, 0, 0, Color.Black);
        }
    }
}

/*
 * Sets up the row styles and page settings for the BMR02DRU2 report in a single override of Init,
 * using only fixed values and no data. It first registers, per row key, a run of Rtf definitions:
 * the x-prefixed keys take three definitions each in CourierNew10 and DarkSlateGray, and the
 * p-prefixed keys mostly take ten each in Verdana fonts. Only after every Rtf call does it set
 * margins, orientation and scale, then attach separators, FormatRow settings and top and bottom
 * borders to those keys. Every key named by a later call already has Rtf definitions by then.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.MgKosztorys
{
    public partial class BMR02DRU2 : ReportBase
    {
        /// <summary>
        /// Runs straight through with no branches or loops, so the helpers receive the calls in
        /// exactly the order written, with all calls for one row key kept together.
        /// </summary>
        public override void Init()
        {
            // pierwszy wiersz: kanwa
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // All three x00 definitions share font, alignment, fifth-argument value and colours;
            // only the leading token varies (37X, 5X, 43X), and x01 to x04 repeat that token
            // sequence.
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // wiersz z nazwami kolumn: kanwa
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 keeps the x00 tokens and colours and switches every definition to MiddleCenter
            // alignment.
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // dwie komórki pod nazwami kolumn: kanwa
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // From x02 on, the three definitions no longer share an alignment: x02 runs right,
            // centre, left.
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // wiersz z wartościami komórek podsumowania: kanwa
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 differs from x02 only here, where the third definition is right-aligned instead
            // of left-aligned.
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // nagłówek każdej pozycji
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key that passes false as the fifth argument, for all three
            // definitions; x00 to x03 pass true throughout.
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // pierwszy wiersz: pion przedmiarowy
            Rtf("p00", "4X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 has ten definitions with the prefixes 4, 13, 13, 22, 9 and then five 8s, unlike
            // the 7/9/24 sequence of p01 and p02. Below, it receives only a
            // SeparatorBeforeFirstColumn call and no FormatRow or border calls.
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fourth p00 definition is the only one in this key aligned MiddleCenter.
            Rtf("p00", "22X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // pierwszy wiersz: pion przedmiarowy
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p01 only the second and third definitions pass false as the fifth argument. p02
            // repeats p01 token for token with true everywhere, so that flag is the only
            // difference between their definitions.
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Verdana8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "24X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // drugi wiersz: pion przedmiarowy
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Same sequence as p01: 7X, 7X, 9X, 24X, then six 7X entries, all centred.
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "24X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // trzeci wiersz: pion przedmiarowy
            Rtf("p03", "7X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p03, p04, p05, p07, p08 and p09 the second to fourth definitions use Z tokens
            // (17Z, 17Z, 25Z), while the first stays 7X.
            Rtf("p03", "17Z", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17Z", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "25Z", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // After its leading letter this token holds the pattern yyyy-MM-dd, a four-digit year,
            // month and day joined by hyphens. Only p03 and p04 use it in the fifth position; p05
            // and p07 to p09 put a 7X there instead.
            Rtf("p03", "Ayyyy-MM-dd", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last five definitions of this key carry brace-wrapped numeric patterns with
            // three semicolon-separated sections. In the first four, the first two sections are
            // the same text, so the second section adds no minus sign of its own.
            Rtf("p03", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Only this tenth definition has a second section that starts with a minus sign; the
            // same holds for the tenth definition of p04, p05, p07, p08 and p09.
            Rtf("p03", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // czwarty wiersz: pion przedmiarowy
            Rtf("p04", "7X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 repeats p03 definition for definition up to the ninth.
            Rtf("p04", "17Z", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "17Z", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "25Z", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "Ayyyy-MM-dd", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The tenth p04 definition switches all three colours from Black to Red, which is the
            // only change against p03.
            Rtf("p04", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // piąty wiersz: pion przedmiarowy
            Rtf("p05", "7X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            // p05 follows p04's tokens except for the fifth definition, a 7X in place of the date
            // pattern, and it uses DarkGray for every colour.
            Rtf("p05", "17Z", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "17Z", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "25Z", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "7X", Fonts.Verdana8, Alignment.MiddleLeft, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.MiddleRight, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);

            // szósty wiersz: pion przedmiarowy
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.MiddleLeft, false, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            // p06 has nine definitions rather than ten, in the smaller Verdana7 font with DarkGray
            // colours, and its first two pass false as the fifth argument.
            Rtf("p06", "9X", Fonts.Verdana7, Alignment.MiddleLeft, false, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            // This is the only 54Z token in the method. It is right-aligned, and the six
            // definitions after it are centred 7X entries, so p06 has no numeric patterns.
            Rtf("p06", "54Z", Fonts.Verdana7, Alignment.MiddleRight, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.MiddleCenter, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.MiddleCenter, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.MiddleCenter, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.MiddleCenter, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.MiddleCenter, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.MiddleCenter, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);

            // siódmy wiersz: pion przedmiarowy
            Rtf("p07", "7X", Fonts.Verdana8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p07 switches to Verdana8Bold and passes false as the fifth argument for nine of its
            // ten definitions; only the tenth passes true.
            Rtf("p07", "17Z", Fonts.Verdana8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "17Z", Fonts.Verdana8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "25Z", Fonts.Verdana8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "7X", Fonts.Verdana8Bold, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Unlike the other p keys, the p07 numeric patterns end with a single space as their
            // third section instead of an empty one.
            Rtf("p07", "{# ### ##0.00;# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{# ### ##0.00;# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{# ### ##0.00;# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{# ### ##0.00;# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{# ### ##0.00;-# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // ósmy wiersz: pion przedmiarowy
            Rtf("p08", "7X", Fonts.Verdana8Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p08 matches p07 token for token, except that its third sections are empty again and
            // all ten definitions pass true.
            Rtf("p08", "17Z", Fonts.Verdana8Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "17Z", Fonts.Verdana8Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "25Z", Fonts.Verdana8Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p07, p08 and p09 the fifth definition is a centred 7X, where p05 has it
            // left-aligned.
            Rtf("p08", "7X", Fonts.Verdana8Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // dziewiąty wiersz: pion przedmiarowy
            Rtf("p09", "7X", Fonts.Verdana8Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p09 repeats p08 exactly for its first nine definitions.
            Rtf("p09", "17Z", Fonts.Verdana8Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "17Z", Fonts.Verdana8Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "25Z", Fonts.Verdana8Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "7X", Fonts.Verdana8Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // As in p04, the tenth p09 definition uses Red for all three colours while the other
            // nine stay Black.
            Rtf("p09", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8Bold, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // pionowy przedmiar zero-wierszowy z numerami kolumn
            Rtf("p31", "7X", Fonts.Verdana8, Alignment.MiddleLeft, false, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);

            // marginesy, orientacja i skala wydruku
            MarginesInit(1, 5, 5, 1);
            // The page settings come after every row definition, and none of these three calls
            // names a row key.
            Orientacja(true);
            // Skala is called once, with the pair 1 and 100, and nothing else in this method
            // touches the scale.
            Skala(1, 100);

            // separator pomiędzy opisem a kanwą
            SeparatorBeforeFirstColumn("x04", false);

            // nazwy kolumn
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 is the only x key that gets both a TopBorder and a BottomBorder. x02 and x03 get
            // FormatRow only, and x04 gets FormatRow plus a BottomBorder.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // BottomBorder takes one more integer than TopBorder, and every BottomBorder call in
            // this method passes 0 in that extra position.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // dwie komórki pod nazwami kolumn
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x02 and x03 share identical FormatRow arguments, with 0 in every integer position
            // except the third, which is 5.
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // nagłówki pozycji
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04's BottomBorder integers match x01's, while its FormatRow differs from x01's in
            // the first integer (1 against 4) and the fourth (0 against 4).
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // Besides x04, the keys passed to SeparatorBeforeFirstColumn are p00 and p31, and
            // every such call passes false. Neither p00 nor p31 gets a FormatRow or border call.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p31", false);

            // przedmiar
            FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // p01 is the only key whose FormatRow starts with 2; p02 to p09 start with 1. Every p
            // FormatRow call uses CourierNew12 and Black, a font that no Rtf call in this method
            // uses.
            TopBorder("p01", 0, 10, 2, 3, KnownColor.Black);
            BottomBorder("p01", 0, 10, 2, 3, 0, KnownColor.Black);
            // p02 differs from p01 only in that first FormatRow integer, and their TopBorder and
            // BottomBorder arguments are identical.
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 10, 2, 3, KnownColor.Black);
            BottomBorder("p02", 0, 10, 2, 3, 0, KnownColor.Black);

            // komórki opisowe
            FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // From p03 on, the third border integer drops from 2 to 0. The same FormatRow,
            // TopBorder and BottomBorder arguments then repeat unchanged for every key through
            // p09.
            TopBorder("p03", 0, 10, 0, 3, KnownColor.Black);
            BottomBorder("p03", 0, 10, 0, 3, 0, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 10, 0, 3, KnownColor.Black);
            BottomBorder("p04", 0, 10, 0, 3, 0, KnownColor.Black);
            // p05's formatting matches p03 and p04 even though its definitions use DarkGray rather
            // than Black.
            FormatRow("p05", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p05", 0, 10, 0, 3, KnownColor.Black);
            BottomBorder("p05", 0, 10, 0, 3, 0, KnownColor.Black);
            // p06 receives the same three formatting calls as p03, with the same arguments,
            // although it has nine definitions rather than ten.
            FormatRow("p06", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p06", 0, 10, 0, 3, KnownColor.Black);
            BottomBorder("p06", 0, 10, 0, 3, 0, KnownColor.Black);
            // p07's bold Verdana8Bold definitions do not change its FormatRow arguments, which
            // still name CourierNew12.
            FormatRow("p07", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p07", 0, 10, 0, 3, KnownColor.Black);
            BottomBorder("p07", 0, 10, 0, 3, 0, KnownColor.Black);
            FormatRow("p08", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p08", 0, 10, 0, 3, KnownColor.Black);
            BottomBorder("p08", 0, 10, 0, 3, 0, KnownColor.Black);
            // p09 is the last key formatted here. Another p key formatted like p03 to p09 would
            // take these same three calls with its own key.
            FormatRow("p09", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p09", 0, 10, 0, 3, KnownColor.Black);
            BottomBorder("p09", 0, 10, 0, 3, 0, KnownColor.Black);
        }
    }
}

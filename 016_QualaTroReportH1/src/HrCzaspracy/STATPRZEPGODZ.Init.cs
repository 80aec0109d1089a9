/*
 * Sets up the row styles of the STATPRZEPGODZ report entirely through helpers inherited from
 * ReportBase, without reading any data. Init first registers cell styles with Rtf, grouped by row
 * key. The header keys x00 to x04 get three entries each in CourierNew10 on DarkSlateGray. The
 * body keys p00 to p07 get fifteen entries each in Arial fonts and a per-key colour. It then calls
 * Skala and SeparatorBeforeFirstColumn, then FormatRow for x01 to x04 and p01 to p07, and top or
 * bottom borders for x01, x04 and p01 to p07; x00 and p00 only receive their Rtf entries.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrCzaspracy
{
    public partial class STATPRZEPGODZ : ReportBase
    {
        /// <summary>
        /// Init is an override, so the base class decides when it runs. It issues configuration
        /// calls in a fixed sequence: all Rtf entries first, then the row-level helpers. Many Rtf
        /// calls under the same key have identical arguments and differ only by their position in
        /// the sequence. When editing, keep both the count and the order of a key's entries, and
        /// change sibling keys in step.
        /// </summary>
        public override void Init()
        {
            // Formatting the whole report.
            // In the beginning we define "standard" formats that we also apply to the cells to format them.
            // Don't forget that you need to aply default formats to the cells! (koloru tla, fontu i tekstu).
            // Tworzymy formaty w xlsie
            // pierwszy ukrojek
            Rtf("x00", "37X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Center,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // 5X = dlugosc typowa kolumny
            Rtf("x00", "5X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Center,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // Every header key uses the widths 37X, 5X and 43X in that order. All five keys share
            // CourierNew10 with DarkSlateGray, DarkSlateGray and White, so only the alignment and
            // the boolean flag vary between them.
            Rtf("x00", "43X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Center,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x01 left-aligns all three columns where x00 centres all three. The two keys are
            // otherwise identical, including flag true.
            Rtf("x01", "37X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 mixes alignments by column: right for the 37X entry, left for 5X and centre for
            // 43X.
            Rtf("x02", "37X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x03 matches x02 except that its 43X entry is right-aligned instead of centred.
            Rtf("x03", "37X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The 43X entry is the only place where x03 and x02 differ, so changing alignment here
            // affects only that column of x03.
            Rtf("x03", "43X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);



            // x04 is the only header key with flag false on all three entries. It is also the key
            // passed to SeparatorBeforeFirstColumn and to the second BottomBorder call further
            // down.
            Rtf("x04", "37X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // This 5X entry is centred, unlike the left-aligned 5X entries of x01 to x03.
            Rtf("x04", "5X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", QualaTro.Algor.Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);


            // drugi ukrojek
            //p00 Nazwiska dlugie3X,6X,25X,4X,16X,8X,11/10/8x1x,Red
            Rtf("p00", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p00 is the only body key drawn in Red on all of its entries. Every one of its
            // fifteen calls is left-aligned with flag true, so p00 varies only in width.
            Rtf("p00", "6X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            // 25X is the widest third-position entry among the X-width keys. p01, p02, p05, p06
            // and p07 use 18X in this position, p03 uses 18Z and p04 uses 31Z.
            Rtf("p00", "25X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "16X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            // With 11X and 10X here, p00 has eight distinct leading entries. The seven identical
            // 8X calls after them bring the key to fifteen, the same count as every other body
            // key.
            Rtf("p00", "11X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            // Last p00 entry. Adding or removing one of these identical 8X calls moves p00 away
            // from the fifteen entries its sibling keys have.
            Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
           


            // p01 Nazwisko 3X,6X,18X,4X,11X,11X
            Rtf("p01", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01's leading block has six entries (3X, 6X, 18X, 4X, 11X, 11X), one more than the
            // five of p03 to p07. p01 follows it with nine 8X entries rather than ten numeric
            // ones, so its total is still fifteen.
            Rtf("p01", "6X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 L.dni 8X x 9, Black
            Rtf("p01", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Center, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The first 8X entry of p01, just above, is centred with flag false. This entry and
            // the remaining seven are left-aligned with flag true, so only that first column
            // breaks the pattern.
            Rtf("p01", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);



            // p02 k.rob. 3X,6X,18X,4X,11X,11X, Black
            Rtf("p02", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 repeats p01's six leading widths, alignments, flags and black colour scheme
            // exactly. The two keys differ only in their 8X block.
            Rtf("p02", "6X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

        // p02 8X x 9, Black
        Rtf("p02", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // Unlike p01, every 8X entry of p02 is left-aligned with flag true, including the first
        // one just above.
        Rtf("p02", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "8X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // This ninth 8X entry switches to Arial7, the only use of that font in the method. The
        // last p02 column therefore gets a smaller font than its neighbours.
        Rtf("p02", "8X", QualaTro.Algor.Fonts.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);




        // p03 oddzial.3X,6X,18Z,4X,16Z, Black
        Rtf("p03", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // p03 uses Z-suffixed width codes for its 18 and 16 entries, where the other keys use X.
        // The suffix is passed to Rtf unchanged, so its effect is decided there.
        Rtf("p03", "6X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // This entry is centred with flag true, whereas the same position in p01 and p02 is
        // left-aligned.
        Rtf("p03", "18Z", QualaTro.Algor.Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // The 4X entry is the only one in p03 with flag false, and it is centred.
        Rtf("p03", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "16Z", QualaTro.Algor.Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

        // p03 lewe{##########0.##;-##########0.##; } x 10, Black

        Rtf("p03", "{##########0.##;-##########0.##; }", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // The numeric pattern follows the usual positive;negative;zero section layout. Read that
        // way, 1234.567 shows as 1234.57, 7 shows as 7 with no decimal point because both decimals
        // are optional, and -3.1 shows as -3.1 through the second section. The third section here
        // is a single space, while p04 to p07 leave it empty, so p03 differs from them only in how
        // a zero value is rendered.
        Rtf("p03", "{##########0.##;-##########0.##; }", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "{##########0.##;-##########0.##; }", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "{##########0.##;-##########0.##; }", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "{##########0.##;-##########0.##; }", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "{##########0.##;-##########0.##; }", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "{##########0.##;-##########0.##; }", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "{##########0.##;-##########0.##; }", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "{##########0.##;-##########0.##; }", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // The tenth numeric entry closes p03 at fifteen calls: five leading entries plus ten
        // patterned ones.
        Rtf("p03", "{##########0.##;-##########0.##; }", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

        // p04 lewe{##########0.##;-##########0.##;} x 10, DarkBlue

        Rtf("p04", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        // p04's leading block uses the widths 3X, 6X, 31Z, 4X and 19Z. Flag is false on the first
        // four entries and true only on 19Z. The 31Z/19Z pair takes the place of p03's 18Z/16Z
        // pair.
        Rtf("p04", "6X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "31Z", QualaTro.Algor.Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "19Z", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

        // p04's ten numeric entries drop the space from the zero section. In every other respect
        // the pattern matches p03's, and these entries are right-aligned with flag true like
        // p03's.
        Rtf("p04", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        // This is the tenth DarkBlue numeric entry, which brings p04 to five leading entries plus
        // ten numeric ones.
        Rtf("p04", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

        // p05 lewe{##########0.##;-##########0.##;} x 10, Brown
        Rtf("p05", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
        // p05 uses the X widths 3, 6, 18, 4 and 11, the same layout as p06 and p07, drawn in
        // Brown. As in p04, only the last leading entry has flag true.
        Rtf("p05", "6X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
        // The third leading entry is centred in every key from p03 to p07, whereas p00 to p02
        // left-align theirs.
        Rtf("p05", "18X", QualaTro.Algor.Fonts.Arial8, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
        Rtf("p05", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
        Rtf("p05", "11X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);

        // These ten Brown numeric entries use the same pattern, alignment and flag as p04's; only
        // the colour differs.
        Rtf("p05", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
        Rtf("p05", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
        Rtf("p05", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
        Rtf("p05", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
        Rtf("p05", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
        Rtf("p05", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
        Rtf("p05", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
        Rtf("p05", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
        Rtf("p05", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
        Rtf("p05", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);



        // p06 lewe{##########0.##;-##########0.##;} x 10, DarkBlue

        Rtf("p06", "3X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        // p06 copies p05 call for call, with DarkBlue in place of Brown. Its colour matches p04,
        // but its leading widths follow p05 (18X and 11X) rather than p04's 31Z and 19Z.
        Rtf("p06", "6X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p06", "18X", QualaTro.Algor.Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p06", "4X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p06", "11X", QualaTro.Algor.Fonts.Arial8, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

        // These numeric entries are the same as p04's in colour and pattern, so p04 and p06 differ
        // only in their leading widths.
        Rtf("p06", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p06", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p06", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p06", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p06", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p06", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p06", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p06", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p06", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
        Rtf("p06", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);




        // p07 oddzial.3X,6X,18X,4X,11X, Black
        Rtf("p07", "3X", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // p07 keeps p05's widths, alignments and flags but uses Arial8Bold in Black for every
        // entry. It is the only key in the method with a bold font.
        Rtf("p07", "6X", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p07", "18X", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p07", "4X", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p07", "11X", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

        // p07 lewe{##########0.##;-##########0.##;} x 10, Black

        Rtf("p07", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // These ten bold numeric entries share the empty zero section used by p04 to p06.
        Rtf("p07", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p07", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p07", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p07", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p07", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p07", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p07", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p07", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // This is the last Rtf call. From here on, Init works on whole keys rather than on
        // individual entries.
        Rtf("p07", "{##########0.##;-##########0.##;}", QualaTro.Algor.Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);





        // Now lets format the columns so that we set a desired width of each column.
        // We can also freeze columns or rows.
        //Skala(start Cel, skok bohatera miarkami).
        Skala(1, 100);
           // Do this first (we need to set first column of the report - w tm wierszu na miarce).
            SeparatorBeforeFirstColumn("x04", false);
           // Wiersz,Opcjon wiersz w xlsie, WgK-liczba kolumn do tlo i szerok, Wg - liczba danych z DS, Wgw,Font, kolor czczionki 
            FormatRow("x01", 4, 0, 5, 4, 2, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x wiersz,Color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
            // x wiersz ,color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            BottomBorder("x01", 0, 3, 1, 2, 0,KnownColor.DarkSlateGray);
            // Wiersz,Opcjon wiersz w xlsie, WgK-liczba kolumn do tlo i szerok, Wg - liczba danych z DS, Wgw,Font, kolor czczionki
            FormatRow("x02", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x02 and x03 pass identical FormatRow arguments (0, 0, 5, 0, 0). x01 passes 4, 4 and
            // 2 in the first, fourth and fifth positions, where these two pass zero.
            FormatRow("x03", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 passes 1 and 2 in the first and fifth positions. All four header FormatRow calls
            // share 5 in the third position and the same CourierNew10 and DarkSlateGray pair used
            // by their Rtf entries.
            FormatRow("x04", 1, 0, 5, 0, 2, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x wiersz ,color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            BottomBorder("x04", 0, 3, 1, 2, 0,KnownColor.DarkSlateGray);
           // Wiersz,Opcjon wiersz w xlsie, WgK-liczba kolumn do tlo i szerok, Wg - liczba danych z DS, Wgw,Font, kolor czczionki 
            FormatRow("p01", 2, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            // p02 differs from p01 only in the first numeric argument, 1 instead of 2; both then
            // pass 0, 0, 4, 4.
            FormatRow("p02", 1, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            // p03 to p07 share 4, 0, 0, 4, 4. Every body FormatRow call passes CourierNew12 and
            // Black, which differs from the Arial fonts and per-key colours given through Rtf; the
            // base class decides which setting takes effect.
            FormatRow("p03", 4, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 4, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            // The border calls that follow pair a TopBorder, which takes four numbers, with a
            // BottomBorder, which takes five, for each of p01 to p07. Most of them place 15 in the
            // second numeric position. TopBorder for p02 and p03 and BottomBorder for p01 pass 0
            // there instead, and BottomBorder for p02 moves the 15 to the first position.
            FormatRow("p07", 4, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            // x wiersz,Color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            TopBorder("p01",0,15,0,4,KnownColor.Black);
            // x wiersz ,color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            BottomBorder("p01",0,0,1,4,0,KnownColor.Black);
            // x wiersz,Color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            TopBorder("p02",0,0,0,4,KnownColor.Black);
            // x wiersz ,color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            BottomBorder("p02",15,0,1,4,0,KnownColor.Black);
            // x wiersz,Color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            TopBorder("p03",0,0,0,4,KnownColor.Black);
            // x wiersz ,color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            BottomBorder("p03",0,15,1,4,0,KnownColor.Black);
            // x wiersz,Color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            TopBorder("p04",0,15,0,4,KnownColor.Black);
            // x wiersz ,color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            BottomBorder("p04",0,15,1,4,0,KnownColor.Black);
            // x wiersz,Color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            TopBorder("p05",0,15,0,4,KnownColor.Black);
            // x wiersz ,color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            BottomBorder("p05",0,15,1,4,0,KnownColor.Black);
            // x wiersz,Color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            TopBorder("p06",0,15,0,4,KnownColor.Black);
            // x wiersz ,color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            BottomBorder("p06",0,15,1,4,0,KnownColor.Black);
            // x wiersz,Color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            TopBorder("p07",0,15,0,4,KnownColor.Black);
            // x wiersz ,color, iloscO ramki doln,Iloscm,Iloscg ramki dolne, KColor - kolor tla wiersza
            BottomBorder("p07",0,15,1,4,0,KnownColor.Black);

            
        }
    }
}

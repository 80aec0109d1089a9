/*
 * Sets up the formatting of the ZOISZLWAL report through calls to members inherited from
 * ReportBase; the method keeps no state of its own. First it registers the cells of each row key
 * with Rtf. Then it sets values that take no row key, and finally it gives most row keys a row
 * format and top and bottom borders. A row key such as "x01" or "p04" must be spelled the same in
 * every call that targets it, or the settings land on different rows. Keys starting with x get
 * three cells each, and keys starting with p get twelve to fifteen.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZoisWal
{
    /// <summary>
    /// Opis klasy ZOISZLWAL, pochodnej klasy ReportBase 
    /// Formatka raportów
    /// </summary>
    public partial class ZOISZLWAL : ReportBase
    {
        /// <summary>
        /// The calls run in three groups: Rtf registrations, then the MarginesInit, Orientacja,
        /// Skala and SeparatorBeforeFirstColumn calls, then FormatRow and the border calls. No Rtf
        /// call carries a cell index. Cells under one key are therefore told apart only by the
        /// order of their calls, and many cells share identical arguments, such as the repeated
        /// "14X" cells. Inserting, deleting or swapping a call inside a key's run shifts the
        /// settings of every later cell of that key.
        /// </summary>
        public override void Init()
        {
            // Row x00 has three cells with the codes "37X", "5X" and "43X", all in Arial10,
            // centred, with the boolean true. The x rows x01 to x04 repeat this width sequence, so
            // the cell structure of all five x rows matches. Every x cell passes DarkSlateGray for
            // the first two colour arguments and White for the third.
            Rtf("x00", "37X", Fonts.Arial10, Alignment.Center, true,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Arial10, Alignment.Center, true,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Arial10, Alignment.Center, true,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 keeps the widths and the true flag of x00 and differs only in alignment: all
            // three of its cells are left-aligned.
            Rtf("x01", "37X", Fonts.Arial10, Alignment.Left, true,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Arial10, Alignment.Left, true,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Arial10, Alignment.Left, true,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 is the first x row to mix alignments within the row: right for the first cell,
            // left for the second and centred for the third.
            Rtf("x02", "37X", Fonts.Arial10, Alignment.Right, true,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Arial10, Alignment.Left, true,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Arial10, Alignment.Center, true,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 differs from x02 only in its third cell, which is right-aligned instead of
            // centred.
            Rtf("x03", "37X", Fonts.Arial10, Alignment.Right, true,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Arial10, Alignment.Left, true,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Arial10, Alignment.Right, true,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row that passes false as the boolean, and it does so for all three
            // cells. Its alignments are right, centre, centre. It is also the only key later given
            // to SeparatorBeforeFirstColumn.
            Rtf("x04", "37X", Fonts.Arial10, Alignment.Right, false,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Arial10, Alignment.Center, false,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Arial10, Alignment.Center, false,
                KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Row p21 has fourteen cells, all in Verdana9 with Black, Black and White colours. The
            // first four have the codes 18X, 35X, 6X and 4X, and all four are left-aligned with
            // true. The ten after them have the codes 14X, 14X, 13X, 13X and then six 14X. Rows
            // p22 and p00 repeat this exact sequence of fourteen width codes.
            Rtf("p21", "18X", Fonts.Verdana9, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "35X", Fonts.Verdana9, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Verdana9, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Verdana9, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From the fifth cell on, p21 alternates in pairs: a right-aligned cell with false,
            // then a centred cell with true. For example, the fifth and sixth cells are both 14X:
            // the fifth is right-aligned with false and the sixth is centred with true. The
            // pattern repeats five times over the ten cells.
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Verdana9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Verdana9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 copies p21's width codes, font, colours and the true/false alternation. It
            // changes the alignment to left for all fourteen cells. Its row format and borders,
            // set further down, are the mirror image of p21's.
            Rtf("p22", "18X", Fonts.Verdana9, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "35X", Fonts.Verdana9, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Verdana9, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Verdana9, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Verdana9, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Verdana9, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 uses p21's width sequence but mixes fonts. The two wide leading cells and the
            // ten trailing cells use Tahoma9, while the 6X and 4X cells use Arial8. Every cell is
            // centred except the 4X cell, which is left-aligned.
            Rtf("p00", "18X", Fonts.Tahoma9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "35X", Fonts.Tahoma9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Tahoma9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Tahoma9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only p00 cell that passes false. It is the thirteenth of the row's
            // fourteen cells, and every other p00 cell passes true.
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Center, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row p01 opens with four cells coded 22Z, 35X, 7X and 3X, the last left-aligned and
            // the rest centred. Ten numeric cells follow. These four leading codes differ from
            // p21's 18X, 35X, 6X and 4X. Row p61 repeats p01's cells exactly except for colour.
            Rtf("p01", "22Z", Fonts.Arial8, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "35X", Fonts.Arial9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial9, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Inside the braces is a three-section pattern in .NET custom numeric format syntax:
            // positive;negative;zero. The spaces between digit groups are literal characters, so
            // 1234567.5 fills the placeholders from the right as "1 234 567.50". The negative
            // section writes its own leading minus, so -1234.5 comes out with a single "-" before
            // the digits. The zero section is one space, so a value of exactly 0 shows as blank
            // rather than "0.00".
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The numeric cells of p01 alternate false and true, starting with false. This gives
            // five false/true pairs across the ten number cells, the same rhythm as the trailing
            // cells of p21.
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 has the same shape as p01, with four leading cells and ten numeric ones. It
            // swaps in bold fonts: Tahoma8Bold for the first two cells and the numbers, and
            // Arial8Bold for the two small cells. Its second and third codes are 35Y and 6X, where
            // p01 has 35X and 7X. p62 repeats p02 except for colour.
            Rtf("p02", "22Z", Fonts.Tahoma8Bold, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "35Y", Fonts.Tahoma8Bold, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8Bold, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8Bold, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p61 matches p01 cell for cell in width code, font, alignment and boolean. Its first
            // two cells stay Black.
            Rtf("p61", "22Z", Fonts.Arial8, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p61", "35X", Fonts.Arial9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From this third cell to the end of the row, p61 passes Maroon instead of Black for
            // the first two colour arguments. The third argument stays White. This colour change
            // is the only difference between p61 and p01.
            Rtf("p61", "7X", Fonts.Arial8, Alignment.Center, true,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "3X", Fonts.Arial9, Alignment.Left, true,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            // p62 matches p02 in every Rtf argument except colour. Its first two cells are Black,
            // and from the 6X cell onward it passes Maroon, the same split that p61 applies to
            // p01.
            Rtf("p62", "22Z", Fonts.Tahoma8Bold, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p62", "35Y", Fonts.Tahoma8Bold, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p62", "6X", Fonts.Arial8Bold, Alignment.Center, true,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "3X", Fonts.Arial8Bold, Alignment.Left, true,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true,
                KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            // p03 opens with cells coded 17X and 36X instead of the 18X/35X or 22Z/35X pairs of
            // other rows. Most p03 cells pass false. The only true values are on the 6X cell and
            // on the last numeric cell. All cells use Tahoma9 with Black colours.
            Rtf("p03", "17X", Fonts.Tahoma9, Alignment.Center, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "36X", Fonts.Tahoma9, Alignment.Center, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Tahoma9, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Tahoma9, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This first numeric cell of p03 has seven # in its positive section, while its
            // negative section and every other numeric cell in p03 have six. The same seven-#
            // positive section opens the numbers of p04 and p05.
            Rtf("p03", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last of p03's ten numeric cells is the only number cell in that row that passes
            // true.
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row p04 is fifteen cells long, the most of any key: 121Z, 4X, 7X, 3X and then eleven
            // numeric cells. Every cell uses Tahoma8 with MediumBlue, MediumBlue and White. It is
            // one of only two keys whose last numeric cell is the eleventh.
            Rtf("p04", "121Z", Fonts.Tahoma8, Alignment.Center, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "4X", Fonts.Tahoma8, Alignment.Center, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            // Only this 7X cell and the final numeric cell of p04 pass true. All other p04 cells,
            // the 121Z opener included, pass false.
            Rtf("p04", "7X", Fonts.Tahoma8, Alignment.Center, true,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma8, Alignment.Left, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            // This is p04's first numeric cell, with seven # in the positive section. The other
            // ten keep six, as in p03.
            Rtf("p04", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            // p05 repeats p04's fifteen Rtf calls argument for argument. The two keys differ only
            // in their FormatRow and border values set further down, so anything changed in one
            // run of calls needs the matching change in the other to keep them alike.
            Rtf("p05", "121Z", Fonts.Tahoma8, Alignment.Center, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "4X", Fonts.Tahoma8, Alignment.Center, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "7X", Fonts.Tahoma8, Alignment.Center, true,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "3X", Fonts.Tahoma8, Alignment.Left, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true,
                KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            // Row p11 has twelve cells, the fewest among the p keys: 18X, 35X, 6X and 3X, then
            // eight numeric cells. All use Tahoma8 with Black colours. The four leading cells pass
            // true, and the numbers alternate false/true in four pairs.
            Rtf("p11", "18X", Fonts.Tahoma8, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "35X", Fonts.Tahoma8, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "6X", Fonts.Tahoma8, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Tahoma8, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p12 repeats p11's twelve Rtf calls exactly. The two keys are later separated only by
            // the first integer of their FormatRow calls, 2 for p11 and 1 for p12, since their
            // border calls match.
            Rtf("p12", "18X", Fonts.Tahoma8, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "35X", Fonts.Tahoma8, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "6X", Fonts.Tahoma8, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "3X", Fonts.Tahoma8, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            // MarginesInit, Orientacja and Skala carry no row key, unlike every Rtf, FormatRow and
            // border call, so they are not tied to any one row. MarginesInit takes the four
            // integers 3, 5, 5 and 2, and Orientacja takes false.
            MarginesInit(3, 5, 5, 2);
            Orientacja(false);
            // Skala takes two integers, 100 and 93. Only the second differs from 100.
            Skala(100, 93);

            // SeparatorBeforeFirstColumn is called for only one key, x04, with false. No other row
            // key is passed to it in this method.
            SeparatorBeforeFirstColumn("x04", false);

            // FormatRow takes a row key, five integers, a font and a colour. The four x rows get
            // CourierNew10 and DarkSlateGray, the same colour as their cells, although their cells
            // were registered with Arial10. Among the x rows, x01 has the largest integers, 4, 0,
            // 5, 4 and 2. All four x rows share the third value, 5.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // Only x01 gets a top border among the x rows. Its values 0 and 3 are followed by 1
            // and 4. The bottom borders of x01 and x04 are identical, at 0, 3, 1, 2 and 0, and x02
            // and x03 get no border call.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 have identical row formats in which every integer is 0 except the shared
            // third value, 5.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04's row format, 1, 0, 5, 0, 2, differs from x01's in its first and fourth values.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // Every p key except p00 gets a FormatRow here with CourierNew12 and Black. Likewise
            // x00 is passed to no FormatRow or border call in this method, so both rows end up
            // with only their Rtf settings.
            FormatRow("p21", 2, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            // p22's values 1, 0, 0, 0, 2 mirror p21's 2, 0, 0, 2, 0. The first value changes from
            // 2 to 1, and the nonzero value moves from the fourth position to the fifth, matching
            // the mirrored borders below.
            FormatRow("p22", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01, p02, p61 and p62 share the row format 0, 0, 0, 1, 1. The Maroon rows therefore
            // differ from their Black counterparts only in cell colour.
            FormatRow("p01", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p61", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p62", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            // p03, p05, p11 and p12 share 0, 0, 1, 1 in the last four positions. They differ only
            // in the first value, which is 1 for p03 and p12 and 2 for p05 and p11.
            FormatRow("p03", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            // p04's format, 1, 0, 0, 0, 0, is the only p format with zeros in both of the last two
            // positions. That separates p04 from p05, whose cells are registered identically.
            FormatRow("p04", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p11", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p12", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);




            // Every p border call passes 0 and 14 as its second and third arguments, whatever the
            // row's cell count. That count is 14 for p21, p22, p01, p02, p61, p62 and p03, 15 for
            // p04 and p05, and 12 for p11 and p12. The x border calls pass 0 and 3 for rows of
            // three cells.
            TopBorder("p21", 0, 14, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 14, 1, 0, 0, KnownColor.Black);
            // p22's top border, 1 and 0, matches p21's bottom border, and p22's bottom border, 2
            // and 2, matches p21's top border. The two keys' borders are thus symmetric about the
            // line where p21 ends and p22 begins.
            TopBorder("p22", 0, 14, 1, 0, KnownColor.Black);
            BottomBorder("p22", 0, 14, 2, 2, 0, KnownColor.Black);
            // p01 and p61 get the same top and bottom values, 1 and 1. p02 and p62 both use 1 and
            // 2, so each Maroon key keeps the border of its Black twin.
            TopBorder("p01", 0, 14, 1, 1, KnownColor.Black);
            BottomBorder("p01", 0, 14, 1, 1, 0, KnownColor.Black);
            TopBorder("p02", 0, 14, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 14, 1, 2, 0, KnownColor.Black);
            TopBorder("p61", 0, 14, 1, 1, KnownColor.Black);
            BottomBorder("p61", 0, 14, 1, 1, 0, KnownColor.Black);
            TopBorder("p62", 0, 14, 1, 2, KnownColor.Black);
            BottomBorder("p62", 0, 14, 1, 2, 0, KnownColor.Black);
            // p03's borders use 1 and 1 top and bottom, like p01, p05, p11 and p12.
            TopBorder("p03", 0, 14, 1, 1, KnownColor.Black);
            BottomBorder("p03", 0, 14, 1, 1, 0, KnownColor.Black);
            // p04's top border uses 1 and 0. Its bottom border is the only one in the method with
            // a nonzero fifth integer, 15. This, together with its row format, is what separates
            // p04's output settings from p05's.
            TopBorder("p04", 0, 14, 1, 0, KnownColor.Black);
            BottomBorder("p04", 0, 14, 1, 0, 15, KnownColor.Black);
            TopBorder("p05", 0, 14, 1, 1, KnownColor.Black);
            BottomBorder("p05", 0, 14, 1, 1, 0, KnownColor.Black);
            // p11 and p12 receive the same top and bottom borders, 1 and 1.
            TopBorder("p11", 0, 14, 1, 1, KnownColor.Black);
            BottomBorder("p11", 0, 14, 1, 1, 0, KnownColor.Black);
            TopBorder("p12", 0, 14, 1, 1, KnownColor.Black);
            BottomBorder("p12", 0, 14, 1, 1, 0, KnownColor.Black);
        }
    }
}

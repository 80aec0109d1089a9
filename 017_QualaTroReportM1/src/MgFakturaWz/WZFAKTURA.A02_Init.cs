/*
 * Sets up the report layout in two parts. A02 stores in tp the result of a single Tabl call. Init
 * first registers, under short row keys (v01, v02, q02–q06, lower-case p00–p04 and upper-case P00
 * and P03), a run of cell definitions through Rtf. Each definition carries a spec string, a font,
 * an alignment, a flag and three colours. It then calls MarginesInit once and applies separator,
 * FormatRow and border settings to most of those keys. p00 and P00 get cell definitions only.
 */
namespace QualaTro.Report.M1.MgFakturaWz
{
    using System.Drawing;

    using QualaTro.Algor;

    public partial class WZFAKTURA: ReportBase
    {

        /// <summary>
        /// Nothing in Init reads or writes tp, so calling A02 before or after Init makes no
        /// difference to what Init registers.
        /// </summary>
        public void A02()
        {
            // Tabl receives six fixed arguments here: -1 in the first, second, third and fifth
            // places, 1 in the fourth and 2 in the sixth.
            tp=Tabl(-1,-1,-1,1,-1,2);
        }

        /// <summary>
        /// Rtf calls for one key come in a fixed sequence, and the p rows keep ten entries each.
        /// Reordering or dropping a call changes which spec, font and alignment sits at each
        /// position of that key's sequence.
        /// </summary>
        public override void Init()
        {
            // v01 gets a single definition, in Verdana 9 bold underline and right-aligned. It is
            // also the only key whose FormatRow call below passes 80 instead of 0 in the fourth
            // argument.
            Rtf("v01" , "21X" , Fonts.Verdana9BoldUnderline , Alignment.Right  , false , KnownColor.Black , KnownColor.Black , KnownColor.White);

            // The three v02 entries are centred and switch font per entry (8, 8 bold, 9). Their
            // numeric prefixes add up to 80 (15 + 32 + 33).
            Rtf("v02" , "15X" , Fonts.Verdana8 , Alignment.Center , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("v02" , "32X" , Fonts.Verdana8Bold , Alignment.Center , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("v02" , "33X" , Fonts.Verdana9 , Alignment.Center , false , KnownColor.Black , KnownColor.Black , KnownColor.White);

            // Some q rows repeat the same arguments. q02 has two identical 46X entries, q03 three
            // identical 31X entries and q04 four identical 23X entries, so their prefixes total
            // 92, 93 and 92.
            Rtf("q02" , "46X" , Fonts.Verdana8 , Alignment.Right  , false , KnownColor.Black , KnownColor.Black , KnownColor.White);

            Rtf("q02" , "46X" , Fonts.Verdana8 , Alignment.Right  , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("q03" , "31X" , Fonts.Verdana8 , Alignment.Right  , false , KnownColor.Black , KnownColor.Black , KnownColor.White);

            Rtf("q03" , "31X" , Fonts.Verdana8 , Alignment.Right  , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("q03" , "31X" , Fonts.Verdana8 , Alignment.Right  , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("q04" , "23X" , Fonts.Verdana8 , Alignment.Right  , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("q04" , "23X" , Fonts.Verdana8 , Alignment.Right  , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("q04" , "23X" , Fonts.Verdana8 , Alignment.Right  , false , KnownColor.Black , KnownColor.Black , KnownColor.White);

            Rtf("q04" , "23X" , Fonts.Verdana8 , Alignment.Right  , false , KnownColor.Black , KnownColor.Black , KnownColor.White);

            // q05 uses Verdana 11. A centred 16X entry is followed by a bold centred 23X entry and
            // then two right-aligned 23X entries, for a total of 85.
            Rtf("q05" , "16X" , Fonts.Verdana11 , Alignment.Center , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("q05" , "23X" , Fonts.Verdana11Bold , Alignment.Center , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("q05" , "23X" , Fonts.Verdana11 , Alignment.Right  , false , KnownColor.Black , KnownColor.Black , KnownColor.White);

            Rtf("q05" , "23X" , Fonts.Verdana11 , Alignment.Right  , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            // q06 combines a justified 30X entry, a right-aligned 30X entry and a NoWrap 26X
            // entry, for a total of 86.
            Rtf("q06" , "30X" , Fonts.Verdana9 , Alignment.Justify , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("q06" , "30X" , Fonts.Verdana9 , Alignment.Right  , false , KnownColor.Black , KnownColor.Black , KnownColor.White);

            Rtf("q06" , "26X" , Fonts.Verdana9 , Alignment.NoWrap , false , KnownColor.Black , KnownColor.Black , KnownColor.White);

            // p00 and the upper-case P00 block that follows hold the same ten specs with red as
            // the first two colours. They are the only definitions here that use red. Neither key
            // gets a FormatRow, separator or border call below.
            Rtf("p00" , "3X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00" , "19X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00" , "12X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00" , "30X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00" , "3X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00" , "9X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00" , "10X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00" , "11X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00" , "11X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("p00" , "12X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            // P00 repeats p00 argument for argument, changing only the key's case.
            Rtf("P00" , "3X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("P00" , "19X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("P00" , "12X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("P00" , "30X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("P00" , "3X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("P00" , "9X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("P00" , "10X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("P00" , "11X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("P00" , "11X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);
            Rtf("P00" , "12X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Red , KnownColor.Red , KnownColor.White);

            // The numeric prefixes of p01 add up to 120 (3+19+12+30+3+9+10+11+11+12). p00 and P00
            // have the same ten values, and p02 also reaches 120 by moving one unit from the
            // second entry to the fourth (18 and 31).
            Rtf("p01" , "3X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01" , "19X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01" , "12X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01" , "30X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01" , "3X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01" , "9X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01" , "10X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01" , "11X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01" , "11X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p01" , "12X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);

            // p02 matches p01 in font, alignment, flag and colours. Only the 18X and 31X prefixes
            // differ.
            Rtf("p02" , "3X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p02" , "18X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p02" , "12X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p02" , "31X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p02" , "3X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p02" , "9X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p02" , "10X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p02" , "11X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p02" , "11X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p02" , "12X" , Fonts.Verdana8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White);

            // p03 is centred and introduces the Y suffix on its second and fourth entries (18Y,
            // 31Y), where the neighbouring rows use X.
            Rtf("p03" , "3X" , Fonts.Verdana8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p03" , "18Y" , Fonts.Verdana8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p03" , "12X" , Fonts.Verdana8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p03" , "31Y" , Fonts.Verdana8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p03" , "3X" , Fonts.Verdana8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            // This is a .NET custom numeric format with at least four and at most five decimals.
            // For example, 12.5 gives "12.5000" and 1.234567 rounds to "1.23457".
            Rtf("p03" , "###########0.0000#" , Fonts.Verdana8 , Alignment.NoWrap , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            // The pattern holds only optional digit placeholders and no decimal part. In .NET
            // formatting 42 gives "42", a fractional value is rounded to an integer, and 0 gives
            // an empty string.
            Rtf("p03" , "#########" , Fonts.Verdana8 , Alignment.NoWrap , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            // Inside the braces are three sections: positive, negative and zero. The spaces are
            // literal characters. With '.' as the decimal separator, 1234567.89 fills the
            // placeholders from the right as "1 234 567.89", -1234567.89 takes the second section
            // as "-1 234 567.89", and zero falls to "#", which yields an empty string.
            Rtf("p03" , "{##### ### ##0.00;-##### ### ##0.00;#}" , Fonts.Arial8 , Alignment.NoWrap , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p03" , "11X" , Fonts.Verdana8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p03" , "12X" , Fonts.Verdana8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            // P03 copies all ten p03 definitions unchanged. The two keys differ only in the second
            // argument of their FormatRow calls (1 for p03, 0 for P03).
            Rtf("P03" , "3X" , Fonts.Verdana8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("P03" , "18Y" , Fonts.Verdana8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("P03" , "12X" , Fonts.Verdana8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("P03" , "31Y" , Fonts.Verdana8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("P03" , "3X" , Fonts.Verdana8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("P03" , "###########0.0000#" , Fonts.Verdana8 , Alignment.NoWrap , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("P03" , "#########" , Fonts.Verdana8 , Alignment.NoWrap , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("P03" , "{##### ### ##0.00;-##### ### ##0.00;#}" , Fonts.Arial8 , Alignment.NoWrap , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("P03" , "11X" , Fonts.Verdana8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("P03" , "12X" , Fonts.Verdana8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White);

            // Unlike the other p rows, p04 passes false for the flag. It mixes alignments and
            // moves to bold fonts from the fourth entry on.
            Rtf("p04" , "3X" , Fonts.Verdana8 , Alignment.Center , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p04" , "17X" , Fonts.Verdana8 , Alignment.Center , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p04" , "11X" , Fonts.Verdana8 , Alignment.Left   , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p04" , "29X" , Fonts.Verdana8Bold , Alignment.Center , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p04" , "3X" , Fonts.Verdana8Bold , Alignment.Center , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            // The format matches p03's quantity-style pattern, with the same example results
            // ("12.5000", "1.23457"), but is drawn in Verdana 8 bold.
            Rtf("p04" , "###########0.0000#" , Fonts.Verdana8Bold , Alignment.NoWrap , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            // Where p03 has the "#########" integer format at this position, p04 has a 10X spec.
            Rtf("p04" , "10X" , Fonts.Verdana8Bold , Alignment.NoWrap , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            // The negative section has one more leading placeholder than in p03. .NET still emits
            // any extra high-order digits at the leftmost placeholder, so -1234567.89 prints as
            // "-1 234 567.89" in both.
            Rtf("p04" , "{##### ### ##0.00;-###### ### ##0.00;#}" , Fonts.Arial8Bold , Alignment.NoWrap , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            // The last two p04 entries fall back to regular Arial 8, right-aligned for 9X and
            // left-aligned for 1X.
            Rtf("p04" , "9X" , Fonts.Arial8 , Alignment.Right  , false , KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p04" , "1X" , Fonts.Arial8 , Alignment.Left   , false , KnownColor.Black , KnownColor.Black , KnownColor.White);

            // MarginesInit is called once, with the two outer arguments 2 and the two inner ones
            // 0.
            MarginesInit(2, 0, 0, 2);

            // SeparatorBeforeFirstColumn is set to false for v01, v02, q02 to q06 and p04. It is
            // never set for p01, p02, p03, P03, p00 or P00.
            SeparatorBeforeFirstColumn("v01" , false);
            // Every FormatRow call passes Courier New 12 and black. The v and q rows use 1 as the
            // second argument and 2 as the sixth.
            FormatRow("v01" , 1 , 0 , 80 , 0 , 2,  Fonts.CourierNew12 , KnownColor.Black);
            SeparatorBeforeFirstColumn("v02" , false);
            FormatRow("v02" , 1 , 0 , 0 , 0 , 2,  Fonts.CourierNew12 , KnownColor.Black);
            SeparatorBeforeFirstColumn("q02" , false);
            FormatRow("q02" , 1 , 0 , 0 , 0 , 2,  Fonts.CourierNew12 , KnownColor.Black);
            SeparatorBeforeFirstColumn("q03" , false);
            FormatRow("q03" , 1 , 0 , 0 , 0 , 2,  Fonts.CourierNew12 , KnownColor.Black);
            SeparatorBeforeFirstColumn("q04" , false);
            FormatRow("q04" , 1 , 0 , 0 , 0 , 2,  Fonts.CourierNew12 , KnownColor.Black);
            SeparatorBeforeFirstColumn("q05" , false);
            FormatRow("q05" , 1 , 0 , 0 , 0 , 2,  Fonts.CourierNew12 , KnownColor.Black);
            SeparatorBeforeFirstColumn("q06" , false);
            FormatRow("q06" , 1 , 0 , 0 , 0 , 2,  Fonts.CourierNew12 , KnownColor.Black);

            // p01 is the only row with 2 as the second argument and the only one given a
            // TopBorder. All p rows pass 0 as the sixth argument.
            FormatRow("p01" , 2 , 0 , 0 , 0 , 0,  Fonts.CourierNew12 , KnownColor.Black);
            // This TopBorder call and the BottomBorder calls on p02, p03 and P03 share the 0 and
            // 10 pair.
            TopBorder("p01" , 0 , 10 , 1 , 0 , KnownColor.Black);

            // p02 takes a BottomBorder where p01 takes a TopBorder, and both use the 0, 10, 1
            // values.
            FormatRow("p02" , 1 , 0 , 0 , 0 , 0,  Fonts.CourierNew12 , KnownColor.Black);
            BottomBorder("p02" , 0 , 10 , 1 , 0 , 0 , KnownColor.Black);

            // p03 and P03 get the same BottomBorder arguments. Their FormatRow calls differ only
            // in the second argument (1 versus 0).
            FormatRow("p03" , 1 , 0 , 0 , 0 , 0,  Fonts.CourierNew12 , KnownColor.Black);
            BottomBorder("p03" , 0 , 10 , 1 , 0 , 0 , KnownColor.Black);
            FormatRow("P03" , 0 , 0 , 0 , 0 , 0,  Fonts.CourierNew12 , KnownColor.Black);
            BottomBorder("P03" , 0 , 10 , 1 , 0 , 0 , KnownColor.Black);

            // p04 is the only p row with an explicit SeparatorBeforeFirstColumn call.
            SeparatorBeforeFirstColumn("p04" , false);
            FormatRow("p04" , 1 , 0 , 0 , 0 , 0,  Fonts.CourierNew12 , KnownColor.Black);
            // The p04 border passes 3 and 9 in place of 0 and 10, and 3 instead of 0 in the fifth
            // argument. This sets it apart from the p02, p03 and P03 borders.
            BottomBorder("p04" , 3 , 9 , 1 , 3 , 0 , KnownColor.Black);
        }

    }
}

/*
 * Defines the row styles of a stocktaking report and prints its closing block. Init registers
 * column specs for the header styles p00 to p02, the body style p03, the total style p04 and the
 * signature styles s00 and s01, then sets borders and row formats for them. A02 prints through p04
 * and s01: first a total row built from the four values in t2, then signature captions and dotted
 * lines, with the caption chosen by idfirm. A99 only sets x. The fields t2, p1, idfirm and x are
 * shared with the rest of the partial class.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.W1.WpInw
{
    public partial class WPASNDRUROZ : ReportBase
    {
        /// <summary>
        /// Writes the closing block: one total row in p04, then the signature rows, all in s01.
        /// </summary>
        public void A02()
        {
            // Passes nine values to match p04's nine columns from Init. "RAZEM" lands in the
            // second (17X) column. The fifth value is blank, so the first numeric column stays
            // empty, and t2[0] to t2[3] fill the last four numeric columns. t2 must therefore hold
            // at least four entries by this point.
            this.DruP("p04", "", "RAZEM", "", "", "", t2[0], t2[1], t2[2], t2[3]);
            // Both steps run before the first s01 row, ahead of the whole signature block.
            p1 = 0; LineMove(2, "s01");
            // Only the caption in the second column differs between the branches. Each branch
            // passes five values for the five s01 columns, with the caption for the person with
            // material responsibility in the fourth.
            if(idfirm != "PEC")
                this.DruP("s01", "", "Podpis komisji inwentaryzacyjnej/ zespołu spisowego", "", "Podpis osoby materialnie odpowiedzialnej", "");
            else
                this.DruP("s01", "", "Podpis Zespołu Spisowego", "", "Podpis osoby materialnie odpowiedzialnej", ""); 
            // The chair's dotted line sits in the third column, and a matching dotted line for the
            // responsible person sits in the fourth.
            this.DruP("s01", "", "Przewodniczący",". . . . . . . . . . . . . . . . . . . .", " . . . . . . . . . . . . . . . . . . . . .","");
            // This row and the two after it pass four values against five s01 columns. The last
            // two have a blank caption, so their dotted lines stack under the members' line.
            this.DruP("s01", "", "Członkowie    ",". . . . . . . . . . . . . . . . . . . .","");
            this.DruP("s01", "", " ",". . . . . . . . . . . . . . . . . . . .","");
            this.DruP("s01", "", " ",". . . . . . . . . . . . . . . . . . . .","");

        }
        /// <summary>
        /// Sets the shared field x to 1; no other code in this file reads or writes x.
        /// </summary>
        public void A99()
        {
            x = 1;
        }
        /// <summary>
        /// Rtf calls for one style are listed in column order: p00 to p04 get nine each, and s00
        /// and s01 get five. The DruP calls in A02 pass their values in that same order, so adding
        /// or moving a column here shifts every value passed there.
        /// </summary>
        public override void Init()
        {
            // p00, p01 and p02 share the same nine specs (4X, 17X, 45X, 5X, then five 12X), so the
            // header columns line up with the body and total rows. p00 differs only by its smaller
            // Arial8 font.
            Rtf("p00", "4X" , Fonts.Arial8 , Alignment.Center,true, KnownColor.Black , KnownColor.Black , KnownColor.White);
            Rtf("p00", "17X", Fonts.Arial8 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "45X", Fonts.Arial8 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X" , Fonts.Arial8 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "4X" , Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "45X", Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X" , Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "4X" , Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "45X", Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X" , Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial9 , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // In p03 the text columns are left-aligned, and the third uses 45Z where the other
            // styles use 45X. The five numeric columns use three-section .NET custom formats
            // (positive; negative; zero), with literal spaces grouping the digits.
            Rtf("p03", "4X" , Fonts.Arial9 , Alignment.Left , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17X", Fonts.Arial9 , Alignment.Left , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "45Z", Fonts.Arial9 , Alignment.Left , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X" , Fonts.Arial9 , Alignment.Left , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Only this column's zero section prints 0.00. A zero amount shows 0.00 here, while
            // the next four columns map zero to a single space, so zeros there look blank.
            Rtf("p03", "{######## ### ##0.00;- ######## ### ##0.00;0.00}" , Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;- ######## ### ##0.00; }"     , Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;- ######## ### ##0.00; }"     , Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;- ######## ### ##0.00; }"     , Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;- ######## ### ##0.00; }"     , Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 mirrors p03's specs for the total row. Its first three columns pass false
            // instead of true for the flag, and its first numeric column blanks zero like the
            // other four.
            Rtf("p04", "4X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "45X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;- ######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;- ######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;- ######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;- ######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;- ######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The signature styles use five columns (4X, 17X, 34X, 17X, 34X) instead of nine. The
            // first column is centred and the rest are left-aligned, all with the flag false.
            Rtf("s00", "4X" , Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left , false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("s01", "4X",  Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left , false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Orientacja is called after every column spec and before the row formats and borders.
            // Each border call below passes 0 and 9 as its first two numbers.
            Orientacja(true);

            // p01 is the only p row given 2 rather than 1 as its second FormatRow argument. p01
            // and p02 also pass 2 as the third border argument where p03 and p04 pass 0, which
            // sets the header rows apart from the body and total rows.
            FormatRow("p01", 2, 0, 0, 0, 4, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p01", 0, 9, 2, 2, KnownColor.Black);
            BottomBorder("p01", 0, 9, 2, 2, 0, KnownColor.Black);
 
            FormatRow("p02", 1, 0, 0, 0, 4, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p02", 0 , 9, 2, 2, KnownColor.Black);
            BottomBorder("p02", 0, 9, 2, 2, 0, KnownColor.Black);

            FormatRow("p03", 1, 0 , 0, 0, 4, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p03", 0 , 9, 0 , 2, KnownColor.Black);
            BottomBorder("p03", 0, 9, 0, 2, 0, KnownColor.Black);

            FormatRow("p04", 1 , 0 ,0 , 0 ,4 , Fonts.CourierNew11 , KnownColor.Black);
            TopBorder("p04", 0 , 9 , 0, 2 , KnownColor.Black);
            BottomBorder("p04" , 0, 9 , 0 , 2 , 0 , KnownColor.Black);

            // Both signature styles switch off the separator before their first column. s01 also
            // gets its own row format, using CourierNew12 and 6 where the p rows use CourierNew11
            // and 4.
            SeparatorBeforeFirstColumn("s00", false);
            SeparatorBeforeFirstColumn("s01", false);
            FormatRow("s01", 2, 0 , 0 , 0 , 6 , Fonts.CourierNew12 , KnownColor.Black);

        }

    }
}

/*
 * Builds the layout of the STKONTA report in one Init override. A long run of base.Rtf calls
 * registers per-column cell settings for header rows keyed x00 to x04 and body rows keyed p00 to
 * p07. Each call passes a format token, font, alignment, flag and three colours. The method then
 * sets margins and scale. Last, it applies row-level formatting, separators and top and bottom
 * borders to those same keys. Each key used after the Rtf block is registered inside it, and the
 * method keeps that order.
 */
namespace QualaTro.Report.S1.StWydruki2
{
    using QualaTro.Algor;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    public partial class STKONTA : ReportBase
    {
        /// <summary>
        /// Init takes no input and returns nothing. It works only by calling ReportBase members and
        /// members reached through this, so its whole effect lies in the order and arguments of
        /// those calls.
        /// </summary>
        public override void Init()
        {
            // The x00 to x04 keys each get exactly three Rtf calls with the tokens 37X, 5X and
            // 34X, so their numeric prefixes add to 76. All of them use CourierNew10 and the
            // DarkSlateGray, DarkSlateGray, White colour triple. Only the alignment and the
            // boolean change between these rows.
            base.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x00", "34X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 repeats x00's three tokens but right-aligns every column. x00 left-aligns all of
            // them.
            base.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x01", "34X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 mixes alignments per column (Center, Right, Left). This shows that alignment is
            // set per column and not per row.
            base.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x02", "34X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 differs from x02 only in its third column, which is centred instead of
            // left-aligned.
            base.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x03", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row passed false for the boolean argument. x00 to x03 all pass
            // true.
            base.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x04", "34X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The p00 to p02 rows each get eight right-aligned Arial8 columns in black with the
            // flag set to true. The p00 prefixes add to 104: 12+3+26+15+12+11+15+10.
            base.Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "26X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01's eight prefixes add to 84: 19+3+6+11+10+14+15+6. p02 below repeats exactly the
            // same eight calls, so the two rows stay in step only if both blocks are edited
            // together.
            base.Rtf("p01", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This block is identical to the p01 block above, argument for argument.
            base.Rtf("p02", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 to p07 switch the boolean to false for most columns. The second column of each
            // of these rows is always 3X, right-aligned, in black.
            base.Rtf("p03", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Besides the X suffix used elsewhere, the tokens here and in p04 also take a Z suffix
            // (23Z, 14Z, 25Z, 13Z). The code only passes these strings on, so their reading lies
            // in Rtf.
            base.Rtf("p03", "23Z", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only column that takes a date-like pattern instead of a count-and-letter
            // token. It is also the only one using Fonts.Arial9.
            base.Rtf("p03", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The braced pattern has three semicolon-separated sections. The third section is a
            // single space. In .NET custom numeric formats those sections cover positive, negative
            // and zero values. The same string is repeated for every amount column in p03 to p07.
            base.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03's eighth column is set apart from the rest of its row: Arial7, right-aligned,
            // flag true. Every other p03 column uses false.
            base.Rtf("p03", "14Z", Fonts.Arial7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Like p03, p04 has eight columns. It swaps p03's date and one amount column for the
            // 11X and 10X text columns, keeping two amount columns and a final 13Z column.
            base.Rtf("p04", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "25Z", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "10X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 has two amount columns here, against three in p03.
            base.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // As in p03, only the last column of p04 uses Arial7 with the flag set to true.
            base.Rtf("p04", "13Z", Fonts.Arial7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p07 is registered before p05 and p06 in this sequence. It uses DarkBlue for every
            // column except the black 3X column. Its eight columns end in three amount columns,
            // after the 11X and 10X text columns.
            base.Rtf("p07", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            base.Rtf("p07", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Alignment.None is used only in p05, p06 and p07, always on the 5X column. p06 also
            // uses it on its first column.
            base.Rtf("p07", "5X", Fonts.Arial8, Alignment.None, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            base.Rtf("p07", "11X", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            base.Rtf("p07", "10X", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            base.Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            base.Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            base.Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            // p05 shares p07's first four tokens. Its fourth column is left-aligned rather than
            // right-aligned, and it has no 10X column, so it ends in four amount columns.
            base.Rtf("p05", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            base.Rtf("p05", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p05", "5X", Fonts.Arial8, Alignment.None, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            base.Rtf("p05", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            base.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            base.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            base.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            base.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            // p06 mirrors p05's shape (text, 3X, 5X, 11X, then four amount columns) but in Brown.
            // Its first token is 18X rather than 19X.
            base.Rtf("p06", "18X", Fonts.Arial8, Alignment.None, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            base.Rtf("p06", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "5X", Fonts.Arial8, Alignment.None, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            base.Rtf("p06", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            base.Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            base.Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            base.Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            base.Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            // Margins and scale are set once, after every row key has been given its columns.
            base.MarginesInit(5, 5, 0, 0);
            // The hex literal 0x61 equals 97 in decimal.
            this.Skala(100, 0x61);
            // x04 is taken out of the separator step with the same false argument later used for
            // p05, p06 and p07. No other x or p key gets this call.
            base.SeparatorBeforeFirstColumn("x04", false);
            // The x rows get FormatRow and borders only for x01 to x04. x00 gets none.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 share the same all-zero-but-third argument set (0, 0, 5, 0, 0). Only x01
            // and x04 receive extra values in the first, fourth and fifth positions.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 is given a bottom border but, unlike x01, no top border.
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // Every key that gets a FormatRow or border call here was first registered through the
            // Rtf calls above.
            base.SeparatorBeforeFirstColumn("p05", false);
            base.SeparatorBeforeFirstColumn("p06", false);
            base.SeparatorBeforeFirstColumn("p07", false);
            // Every p row from p01 to p07 uses CourierNew12 and Black at the row level. This
            // differs from the Arial fonts and colours given to their columns. p00 gets no
            // FormatRow or border call.
            this.FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // p03 to p07 share the same FormatRow arguments (4, 0, 0, 2, 2). p01 and p02 differ
            // only in their first value and pass 3 in the fourth and fifth positions.
            this.FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p06", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p07", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01, p02 and p03 use the same second and third arguments (0, 7) for both their top
            // and bottom borders. p01 and p02 also pass 3 where p03 passes 2.
            this.TopBorder("p01", 0, 7, 1, 3, KnownColor.Black);
            this.BottomBorder("p01", 0, 7, 1, 3, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 7, 1, 3, KnownColor.Black);
            this.BottomBorder("p02", 0, 7, 1, 3, 0, KnownColor.Black);
            this.TopBorder("p03", 0, 7, 1, 2, KnownColor.Black);
            this.BottomBorder("p03", 0, 7, 1, 2, 0, KnownColor.Black);
            // p04 is the one row whose top and bottom borders differ: its top border passes 0, 0,
            // while its bottom border passes 0, 7 like p03.
            this.TopBorder("p04", 0, 0, 1, 2, KnownColor.Black);
            this.BottomBorder("p04", 0, 7, 1, 2, 0, KnownColor.Black);
            // p05 and p06 pass 0, 0 for both of their borders, so their top and bottom calls
            // match.
            this.TopBorder("p05", 0, 0, 1, 2, KnownColor.Black);
            this.BottomBorder("p05", 0, 0, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p06", 0, 0, 1, 2, KnownColor.Black);
            this.BottomBorder("p06", 0, 0, 1, 2, 0, KnownColor.Black);
            // p07 alone starts its border arguments with 2. It uses the same values for its top
            // and bottom borders.
            this.TopBorder("p07", 2, 7, 1, 2, KnownColor.Black);
            this.BottomBorder("p07", 2, 7, 1, 2, 0, KnownColor.Black);
        }
    }
}

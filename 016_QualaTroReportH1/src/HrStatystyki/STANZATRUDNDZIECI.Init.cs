/*
 * Builds the fixed layout of the STANZATRUDNDZIECI report in an Init override of ReportBase. It
 * uses only inherited helpers with literal arguments, so nothing here depends on input data or on
 * state set elsewhere in this class. Two groups of keys are set up: x00 to x04 in CourierNew9 with
 * DarkSlateGray, and p00 to p05 in Arial8, with Red for p00 and Black for the rest. Every key
 * first gets its Rtf entries, then Rozmiar is called once, and after that the keys get separator,
 * FormatRow and border settings.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using System.Dynamic;
using System.Drawing;

namespace QualaTro.Report.H1.HrStatystyki {
    public partial class STANZATRUDNDZIECI : ReportBase {
        public override void Init() {
            // Each x key takes three Rtf entries in the same order, 45X, 5X and 37X, with
            // identical font and colors. Only the alignment and the boolean argument vary between
            // keys, so the third entry of x02 is centered while that of x03 is left aligned.
            Rtf("x00", "45X", Fonts.CourierNew9, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew9, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "37X", Fonts.CourierNew9, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "45X", Fonts.CourierNew9, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew9, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew9, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "45X", Fonts.CourierNew9, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew9, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew9, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "45X", Fonts.CourierNew9, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew9, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew9, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose three entries pass false for the boolean argument. It is
            // also one of the keys given a SeparatorBeforeFirstColumn call and a bottom border
            // further down.
            Rtf("x04", "45X", Fonts.CourierNew9, Alignment.TopLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew9, Alignment.TopCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew9, Alignment.TopCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 is the only key using Red for all three colors, and its fifth entry, 8X, is the
            // only one passing Alignment.None. Like x00, it gets no FormatRow or border call
            // below.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "30X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "27X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 and p02 carry identical entries, with the same seven tokens, alignments and
            // flags, and they receive the same border arguments below. They differ only in the
            // first FormatRow argument, 2 against 1.
            Rtf("p01", "4X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "30X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "27X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "30X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "27X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 uses a different token set from the other p keys. Its third and fourth entries
            // end in Z rather than X, and its fifth is the literal Add.MM.yyyy, with every entry
            // centered except the first and last.
            Rtf("p03", "4X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "31Z", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "26Z", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p04 the boolean argument is false at positions two, three, five and seven, while
            // in p05 it is false at one, two, five and seven. The two keys also share the tokens
            // 29X, 28X, 10X and 13X but differ in their fifth, 8X against 9X.
            Rtf("p04", "4X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "29X", Fonts.Arial8, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "28X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "8X", Fonts.Arial8, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "13X", Fonts.Arial8, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial8, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Arial8, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "29X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "28X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "9X", Fonts.Arial8, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "10X", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "13X", Fonts.Arial8, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rozmiar is called once with two zeros, between the Rtf block and the formatting
            // block. Every Rtf entry is therefore registered before it, and every
            // SeparatorBeforeFirstColumn, FormatRow and border call follows it.
            Rozmiar(0, 0);

            // x04, p04 and p05 are the only keys passed to SeparatorBeforeFirstColumn, each with
            // false.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow for the x keys uses CourierNew10, while their Rtf entries above used
            // CourierNew9. x01 is the only x key with a nonzero fourth numeric argument, and x02
            // and x03 pass zeros everywhere except the third.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // x01 and x04 end with the same BottomBorder arguments, 0, 3, 1, 2 and 0. Only x01
            // also gets a TopBorder, whose fourth number is 4 instead of 2.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p05", false);

            // The p keys are formatted here with CourierNew12 and Black, not the Arial8 of their
            // Rtf entries, and p00 is skipped. Only the first numeric argument varies among p01 to
            // p05, ranging from 1 up to 4 for p03.
            FormatRow("p01", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            // Each key from p01 to p05 gets a TopBorder and BottomBorder pair, and every
            // BottomBorder ends with 0. Within each pair the first four numbers match, except for
            // p03, whose third argument is 0 on top and 1 on the bottom.
            TopBorder("p01", 0, 7, 2, 4, KnownColor.Black);
            BottomBorder("p01", 0, 7, 2, 4, 0, KnownColor.Black);
            TopBorder("p02", 0, 7, 2, 4, KnownColor.Black);
            BottomBorder("p02", 0, 7, 2, 4, 0, KnownColor.Black);
            TopBorder("p03", 0, 7, 0, 4, KnownColor.Black);
            BottomBorder("p03", 0, 7, 1, 4, 0, KnownColor.Black);
            // p04 and p05 start their borders at 1 and 3 instead of 0 and use 6 where p01 to p03
            // use 7. These are the same two p keys given SeparatorBeforeFirstColumn above.
            TopBorder("p04", 1, 6, 1, 4, KnownColor.Black);
            BottomBorder("p04", 1, 6, 1, 4, 0, KnownColor.Black);
            TopBorder("p05", 3, 6, 2, 4, KnownColor.Black);
            BottomBorder("p05", 3, 6, 2, 4, 0, KnownColor.Black);
        }
    }
}

/*
 * Sets up the layout of the ZMIANAURLOPU report by first registering named cell styles through Rtf
 * and then applying row-level formatting and borders to those names. Rtf is called repeatedly with
 * the same key (x00 to x04 and p00 to p04), and each call carries a code string, a font, an
 * alignment, a flag and three colours. The later FormatRow, TopBorder, BottomBorder and
 * SeparatorBeforeFirstColumn calls refer back to these keys. All of the work happens inside the
 * single Init override, through calls to members of this class or of ReportBase.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrNieobecnosci {
    public partial class ZMIANAURLOPU : ReportBase {
        /// <summary>
        /// Overrides the ReportBase hook. It takes no input and returns nothing, so its only effect
        /// comes from the calls it makes. The calls run in a fixed order: every Rtf registration,
        /// then Orientacja and Skala, then the per-key formatting. Each key used by the formatting
        /// calls is one that is registered in the Rtf block.
        /// </summary>
        public override void Init() {
//-------------------------------------------------------------
//     Creation of cell types (macros)
//-------------------------------------------------------------
      Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // Key x01 repeats the same three codes as x00 and differs only in alignment. All three
      // entries are right-aligned.
      Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // Key x02 keeps the three codes but mixes alignments, giving left, right and centre in that
      // order.
      Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // Key x03 follows the x02 layout except that its last entry is left-aligned instead of
      // centred.
      Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // Key x04 is the only x key that passes false as the flag for all three entries. Its
      // alignments are left, centre and centre.
      Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // Key p00 is the only p key that uses Red for its first two colours. It has 18 entries, all
      // right-aligned, and all pass true as the flag. Several codes occur more than once in this
      // key (7X, 6X and 4X).
      Rtf("p00", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "30X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // This is the first of nine consecutive p00 entries that are identical, each with the code
      // 4X. Removing or reordering any one of them changes the entry count for p00.
      Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // These are the last three p00 entries (7X, 5X, 10X). Their numeric prefixes differ from the
      // final 8X used by the p01 to p03 keys.
      Rtf("p00", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // Key p01 begins with the six codes 3X, 7X, 25X, 3X, 5X, 5X, which p02 and p03 use as well.
      // It has 18 entries in Navy and all of them are right-aligned.
      Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "25X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      // In p01 the flag varies among the 3X entries. The next five pass false, the one after that
      // passes true, then two pass false, and the last three 3X entries pass true.
      Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      // This is the single p01 3X entry with true inside that run of false values. Key p02 places
      // its true entries at different positions, so the two keys are not interchangeable.
      Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p01", "8X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      // Key p02 has the same 18 codes and Navy colours as p01. Among its eleven 3X entries the
      // flag goes false, false, true, false, false, true, false, false, true, true, true.
      Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "25X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "8X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      // Key p03 uses Navy and has 21 entries: the six shared leading codes, fourteen 3X entries,
      // then 8X. Every entry passes true. With three more entries than p01 and p02, its entries do
      // not line up position by position with theirs.
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "25X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "8X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      // Key p04 is the only key that uses Black in its colours. Its fourth code is 4X where p01 to
      // p03 use 3X, and its entries from the second through the sixth are centred.
      Rtf("p04", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "25X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // These eleven 3X entries of p04 are left-aligned. They are followed by two right-aligned 3X
      // entries, so p04 has thirteen 3X entries after its first six.
      Rtf("p04", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This is the twentieth and last p04 entry. Unlike every other code in this method, its code
      // string is not a number followed by X.
      Rtf("p04", "Add.MM.yyyy", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // These two calls sit between the cell registrations and the row formatting, and neither
      // takes a key. Their arguments are the literals true, 1 and 100.
      Orientacja(true);
      Skala(1,100);

      // This applies only to key x04, with false as its second argument. No other key gets this
      // call.
      SeparatorBeforeFirstColumn("x04",false);
      // FormatRow takes a key, five integers, a font and a colour. For the x keys the font and
      // colour match what their Rtf entries used (CourierNew10 and DarkSlateGray). The first
      // integer varies by key: 4 for x01, 0 for x02 and x03, 1 for x04.
      FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      // TopBorder takes six arguments and BottomBorder takes seven, with an extra integer before
      // the colour. Key x01 gets both kinds of border, whereas x04 gets only a bottom border.
      TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
      BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
      // Keys x02 and x03 get formatting with the same arguments and no border calls. Keys x00 and
      // p00 get no formatting or border calls at all in this method.
      FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
      // For the p keys the row-level font is CourierNew12 and the colour is Black. Every Rtf entry
      // of these keys used Arial9, and only p04 used Black there.
      FormatRow("p01",2,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
      // The third integer is 18 for the p01, p03 and p04 borders. For p02 it is 0, and that is the
      // only difference between p02's border arguments and the others.
      TopBorder("p01",0,18,0,3,KnownColor.Black);
      BottomBorder("p01",0,18,0,3,0,KnownColor.Black);
      // Key p02 passes 0 as the first integer to FormatRow, where p01 passes 2, p03 passes 1 and
      // p04 passes 4. The other integers, 0, 0, 3 and 3, are the same for all four p keys.
      FormatRow("p02",0,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("p02",0,0,0,3,KnownColor.Black);
      BottomBorder("p02",0,0,0,3,0,KnownColor.Black);
      FormatRow("p03",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("p03",0,18,0,3,KnownColor.Black);
      BottomBorder("p03",0,18,0,3,0,KnownColor.Black);
      // Key p04 is the last one configured. Its FormatRow and border arguments are the same as
      // those of p01 except for the first FormatRow integer, which is 4 instead of 2.
      FormatRow("p04",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("p04",0,18,0,3,KnownColor.Black);
      BottomBorder("p04",0,18,0,3,0,KnownColor.Black);
        }
    }
}

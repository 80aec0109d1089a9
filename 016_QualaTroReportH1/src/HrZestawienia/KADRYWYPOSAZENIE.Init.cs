/*
 * Sets up a report layout on ReportBase by calling a fixed series of inherited helpers with
 * literal arguments only. Rtf entries come first, keyed by row key: five keys from x00 to x04 with
 * three entries each, then eight keys, p00 to p06 and n07, with nine entries each. After all
 * entries are registered come three page-level calls, then per-row calls to FormatRow, TopBorder,
 * BottomBorder and SeparatorBeforeFirstColumn that refer back to the same keys. Nothing is read
 * from input, so each run passes identical values, and adding a row key means adding both its Rtf
 * lines and any row-level calls it should share with its neighbours.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZestawienia
{    
    public partial class KADRYWYPOSAZENIE : ReportBase
    {   
        /// <summary>
        /// Takes no arguments and returns nothing, so its whole effect is on this instance through
        /// the inherited calls below. The lines for each key are kept together and in sequence, so
        /// reordering them changes the order in which that key's entries reach Rtf.
        /// </summary>
        public override void Init()
        {
            // Every x key uses CourierNew9 with DarkSlateGray, DarkSlateGray and White; only the
            // alignment and the boolean vary. All five keys pass the same three strings in the
            // same order, 37X, 5X and 43X, so editing one string for a single key leaves that key
            // out of step with the other four.
            this.Rtf("x00", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // All three x01 entries are centred, unlike the mixed alignments of x02 and x03.
            this.Rtf("x01", "37X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 both start with BeforeRight and Center, but x02 ends with Right while
            // x03 ends with BeforeRight.
            this.Rtf("x02", "37X", Fonts.CourierNew9, Alignment.BeforeRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "37X", Fonts.CourierNew9, Alignment.BeforeRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.CourierNew9, Alignment.BeforeRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key that passes false for all three entries. It is also one of the
            // three keys given SeparatorBeforeFirstColumn with false further down.
            this.Rtf("x04", "37X", Fonts.CourierNew9, Alignment.BeforeRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", Fonts.CourierNew9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.CourierNew9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 is the only key in Red. Only its first two strings, 3X and 5X, match p01 and
            // p02; the other seven differ, for example 18X here against 21X there.
            this.Rtf("p00", "3X", Fonts.Arial8, Alignment.BeforeRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.Arial8, Alignment.BeforeRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "16X", Fonts.Arial8, Alignment.BeforeRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "9X", Fonts.Arial8, Alignment.BeforeRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // "p01" and "p02" are both centred, nine cells each, of the same widths.
            this.Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "21X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "22X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "21X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "22X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From its third entry on, p03 switches to strings ending in Z. Its third and fourth
            // entries are the only Arial8Bold ones in this method. Its last two strings,
            // Add.MM.yyyy, also appear in p04 and p05.
            this.Rtf("p03", "3X", Fonts.Arial8, Alignment.BeforeRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "19Z", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "17Z", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "22Z", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "20Z", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "12Z", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 and p05 are identical line for line apart from the key. Their first four entries
            // pass false and the last five pass true, which makes them the only keys that mix both
            // values.
            this.Rtf("p04", "3X", Fonts.Arial8, Alignment.BeforeRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "21X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "19X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "22Z", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "21Z", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "11Z", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "Add.MM.yyyy", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "Add.MM.yyyy", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "3X", Fonts.Arial8, Alignment.BeforeRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "21X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "19X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "22Z", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "21Z", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "11Z", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "Add.MM.yyyy", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "Add.MM.yyyy", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p06 repeats the first seven strings of p04 but ends with 11X and 10X, as p01 and p02
            // do, and it passes false for every entry.
            this.Rtf("p06", "3X", Fonts.Arial8, Alignment.BeforeRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "21X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "19X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "22Z", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "21Z", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "11Z", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "11X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "10X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n07 shares its first four and last two strings with p06. Its middle three are 16Z,
            // 24Z and 9Z, where p04 to p06 have 22Z, 21Z and 11Z. Like p06, it passes false
            // throughout.
            this.Rtf("n07", "3X", Fonts.Arial8, Alignment.BeforeRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n07", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n07", "21X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n07", "19X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n07", "16Z", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n07", "24Z", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n07", "9Z", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n07", "11X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n07", "10X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These three calls take no row key and pass only constants. They sit between the
            // entry registrations and the row-level calls.
            this.Rozmiar(0, 0);
            this.MarginesInit(0,5,5,2);
            this.Skala(1, 100);
            // The three keys given SeparatorBeforeFirstColumn with false, x04 here and p06 and n07
            // below, are the same keys whose Rtf entries all pass false.
            this.SeparatorBeforeFirstColumn("x04", false);
            // The x rows receive CourierNew10 and DarkSlateGray here, although their Rtf entries
            // use CourierNew9, so the two font choices are set in separate places. x00 gets no
            // FormatRow or border call at all, and neither does p00, so both keys have only Rtf
            // entries.
            FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);      
            // Of the x keys, only x01 gets both a top and a bottom border call. x04 gets a bottom
            // call only, and x02 and x03 get none.
            this.TopBorder("x01",0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01",0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 receive identical FormatRow arguments, matching their shared leading Rtf
            // pattern.
            FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            this.BottomBorder("x04",0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            this.SeparatorBeforeFirstColumn("p06", false);
            this.SeparatorBeforeFirstColumn("n07", false);
            // The p and n rows all use CourierNew12 and Black with 0 as the third argument. p01
            // and p02 differ only in the first argument, 2 against 1. p03, p05 and p06 share
            // 2,0,0,2,2, while p04 and n07 share 0,0,0,2,2.
            FormatRow("p01",2,0,0,2,4,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p02",1,0,0,2,4,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p03",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p04",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p05",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p06",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("n07",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            // Each key from here on gets a TopBorder then a BottomBorder call with the same four
            // leading numbers; BottomBorder adds a 0 before the colour. p01 and p02 pass 2 and 4
            // as the third and fourth numbers, while the later keys pass 1 and 2.
            this.TopBorder("p01", 0, 9, 2, 4, KnownColor.Black);
            this.BottomBorder("p01", 0, 9, 2, 4, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 9, 2, 4, KnownColor.Black);
            this.BottomBorder("p02", 0, 9, 2, 4, 0, KnownColor.Black);
            this.TopBorder("p03", 0, 9, 1, 2, KnownColor.Black);
            this.BottomBorder("p03", 0, 9, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p04", 0, 9, 1, 2, KnownColor.Black);
            this.BottomBorder("p04", 0, 9, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p05", 0, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("p05", 0, 5, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p06", 0, 9, 1, 2, KnownColor.Black);
            this.BottomBorder("p06", 0, 9, 1, 2, 0, KnownColor.Black);
            // n07 closes the sequence and follows the same top-then-bottom pairing, with equal
            // leading numbers in both calls.
            this.TopBorder("n07", 0, 0, 1, 2, KnownColor.Black);
            this.BottomBorder("n07", 0, 0, 1, 2, 0, KnownColor.Black);
        }
    }
}

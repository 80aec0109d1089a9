/*
 * Sets up the row layouts for the WZFAKTURA2 report. Init first registers each row key's cell
 * entries through Rtf: v01, v02, q02 to q06, and the p-series (p00, P00, p01 to p04, P03). Each
 * entry gets a format code, a font, an alignment, a flag and three colours. Init then applies
 * margins, first-column separators, row formatting and top or bottom borders to the same keys.
 * Every call names its row by a string key, and p00/P00 and p03/P03 are distinct strings that
 * differ only in letter case. Each p-series key gets eight entries, matching the 8 passed to the
 * border calls and the eight arguments A02 passes to Tabl.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaWz
{
public partial class WZFAKTURA2 : ReportBase
{

    /// <summary>
    /// Assigns tp from Tabl with eight arguments, the same count as the entries in each p-series
    /// key. Positions four, six and eight (counting from one) carry 1, 2 and 3, and every other
    /// position is -1. Init does not call this method.
    /// </summary>
    public void A02()
    {
        tp = Tabl(-1, -1, -1, 1, -1, 2, -1, 3);
    }
    /// <summary>
    /// Works in two phases: every Rtf registration first, grouped by key, then margins and per-key
    /// row settings. No index is passed to Rtf, so within one key only the order of the calls tells
    /// its entries apart. Inserting, removing or moving a call therefore shifts the position of
    /// every later entry of that key.
    /// </summary>
    public override void Init()
    {
        // v01 has a single entry, 21X in underlined bold Verdana 9, centred.
        Rtf("v01", "21X", Fonts.Verdana9BoldUnderline, Alignment.Centered, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        // v02 takes three entries whose numbers before X add to 15 + 32 + 33 = 80. Only the middle
        // one is bold, and the third uses Verdana 9 instead of 8.
        Rtf("v02", "15X", Fonts.Verdana8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("v02", "32X", Fonts.Verdana8Bold, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("v02", "33X", Fonts.Verdana9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        // q02, q03 and q04 consist of one entry repeated two, three and four times (46X, 31X,
        // 23X), so their numbers add to 92, 93 and 92. All of them are centred Verdana 8.
        Rtf("q02", "46X", Fonts.Verdana8, Alignment.Centered, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("q02", "46X", Fonts.Verdana8, Alignment.Centered, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("q03", "31X", Fonts.Verdana8, Alignment.Centered, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("q03", "31X", Fonts.Verdana8, Alignment.Centered, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("q03", "31X", Fonts.Verdana8, Alignment.Centered, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("q04", "23X", Fonts.Verdana8, Alignment.Centered, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("q04", "23X", Fonts.Verdana8, Alignment.Centered, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("q04", "23X", Fonts.Verdana8, Alignment.Centered, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("q04", "23X", Fonts.Verdana8, Alignment.Centered, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        // q05 is the only key set in Verdana 11. It has a left-aligned 16X, a bold left-aligned
        // 23X, then two centred 23X entries.
        Rtf("q05", "16X", Fonts.Verdana11, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("q05", "23X", Fonts.Verdana11Bold, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("q05", "23X", Fonts.Verdana11, Alignment.Centered, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("q05", "23X", Fonts.Verdana11, Alignment.Centered, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        // q06 holds the only Justify entry in the method, followed by a centred 30X and a
        // right-aligned 26X, all in Verdana 9.
        Rtf("q06", "30X", Fonts.Verdana9, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("q06", "30X", Fonts.Verdana9, Alignment.Centered, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("q06", "26X", Fonts.Verdana9, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        // p00 opens the eight-entry p-series and, with P00, is the only key that passes Red
        // instead of Black for the first two colour arguments. Every p00 to p03 and P03 entry
        // passes true for the flag, while p04 passes false. p00 and P00 receive no FormatRow,
        // separator or border call in this method.
        Rtf("p00", "2X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        Rtf("p00", "19X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        Rtf("p00", "12X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        Rtf("p00", "29X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        Rtf("p00", "3X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        Rtf("p00", "9X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        Rtf("p00", "10X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        Rtf("p00", "11X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        // P00 repeats p00's eight entries argument for argument, under a key that differs only in
        // letter case.
        Rtf("P00", "2X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        Rtf("P00", "19X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        Rtf("P00", "12X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        Rtf("P00", "29X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        Rtf("P00", "3X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        Rtf("P00", "9X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        Rtf("P00", "10X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        Rtf("P00", "11X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
        // p01 copies p00's format codes and centring, with Black in place of Red. It is the only
        // key given a top border further down.
        Rtf("p01", "2X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p01", "19X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p01", "12X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p01", "29X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p01", "3X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p01", "9X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p01", "10X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p01", "11X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        // Compared with p01, p02 moves one unit between its second and fourth entries (18X and 30X
        // against 19X and 29X). Both pairs still add to 48, and the other six codes are unchanged.
        Rtf("p02", "2X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p02", "18X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p02", "12X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p02", "30X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p02", "3X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p02", "9X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p02", "10X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p02", "11X", Fonts.Verdana8, Alignment.Centered, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        // p03 switches to left alignment and uses Y rather than X on its second and fourth codes
        // (18Y, 30Y). Its last three entries carry numeric picture strings instead of X codes and
        // are right-aligned.
        Rtf("p03", "2X", Fonts.Verdana8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p03", "18Y", Fonts.Verdana8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p03", "12X", Fonts.Verdana8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p03", "30Y", Fonts.Verdana8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p03", "3X", Fonts.Verdana8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        // This picture string is used verbatim as the sixth entry of p03, P03 and p04. In p04 it
        // uses the bold font.
        Rtf("p03", "###########0.0000#6#########.##", Fonts.Verdana8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        // Two identical entries with three semicolon-separated sections, laid out like .NET custom
        // numeric formats for positive, negative and zero values. They are set in Arial 8 rather
        // than the Verdana used elsewhere in the row.
        Rtf("p03", "{##### ### ##0.00;-##### ### ##0.00;#}", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p03", "{##### ### ##0.00;-##### ### ##0.00;#}", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        // P03 repeats p03's eight entries exactly. Its only difference in this method is the first
        // FormatRow argument further down, 0 instead of p03's 1.
        Rtf("P03", "2X", Fonts.Verdana8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("P03", "18Y", Fonts.Verdana8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("P03", "12X", Fonts.Verdana8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("P03", "30Y", Fonts.Verdana8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("P03", "3X", Fonts.Verdana8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("P03", "###########0.0000#6#########.##", Fonts.Verdana8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("P03", "{##### ### ##0.00;-##### ### ##0.00;#}", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("P03", "{##### ### ##0.00;-##### ### ##0.00;#}", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        // p04 passes false for the flag on all eight entries. Its first three entries are regular
        // Verdana 8 and the remaining five are bold, and its third entry carries the only Default
        // alignment in the method.
        Rtf("p04", "2X", Fonts.Verdana8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p04", "17X", Fonts.Verdana8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p04", "11X", Fonts.Verdana8, Alignment.Default, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p04", "32X", Fonts.Verdana8Bold, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p04", "3X", Fonts.Verdana8Bold, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        // From the sixth entry on, p04 is right-aligned, as the numeric entries of p03 are.
        Rtf("p04", "###########0.0000#6#########.##", Fonts.Verdana8Bold, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        Rtf("p04", "10X", Fonts.Verdana8Bold, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        // The last p04 entry uses Arial 8 Bold with the same three-section layout as p03's final
        // entries.
        Rtf("p04", "{##### ### ##0.00;-###### ### ##0.00;#}", Fonts.Arial8Bold, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
        // Margins are set once, after all Rtf registrations and before any per-key row call.
        MarginesInit(2, 0, 0, 2);
        SeparatorBeforeFirstColumn("v01", false);
        // v01's FormatRow passes 80 as its fourth numeric argument, where every other key passes
        // 0. The v and q keys all pass 2 as the fifth numeric argument, while the p keys pass 0.
        FormatRow("v01", 1,0, 80, 0, 2, Fonts.CourierNew12, KnownColor.Black);
        SeparatorBeforeFirstColumn("v02", false);
        FormatRow("v02", 1,0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
        SeparatorBeforeFirstColumn("q02", false);
        FormatRow("q02", 1,0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
        SeparatorBeforeFirstColumn("q03", false);
        FormatRow("q03", 1,0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
        SeparatorBeforeFirstColumn("q04", false);
        FormatRow("q04", 1,0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
        SeparatorBeforeFirstColumn("q05", false);
        FormatRow("q05", 1,0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
        SeparatorBeforeFirstColumn("q06", false);
        FormatRow("q06", 1,0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
        // p01, p02, p03 and P03 get no SeparatorBeforeFirstColumn call, unlike every v and q key
        // and p04. p01 alone passes 2 as FormatRow's second argument.
        FormatRow("p01", 2,0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        // The 8 here and in each BottomBorder call equals the number of Rtf entries registered for
        // every p-series key.
        TopBorder("p01", 0, 8,1,0,KnownColor.Black);
        // p02 gets a bottom border, giving p01 a border above and p02 one below.
        FormatRow("p02", 1,0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        BottomBorder("p02", 0, 8, 1,0,0,KnownColor.Black);
        FormatRow("p03", 1,0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        BottomBorder("p03", 0, 8, 1,0,0,KnownColor.Black);
        // P03 passes 0 as the second FormatRow argument, where p03 passes 1. Its bottom-border
        // call has the same arguments as p03's.
        FormatRow("P03", 0,0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        BottomBorder("P03", 0, 8, 1,0,0,KnownColor.Black);
        // p04 gets a first-column separator call, like the v and q keys and unlike the other p
        // keys.
        SeparatorBeforeFirstColumn("p04", false);
        FormatRow("p04", 1,0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        // p04's border passes 3 as its first and fourth numeric arguments, where p02, p03 and P03
        // pass 0 in those positions. Counting p04's entries from zero, index 3 is its first bold
        // entry, 32X.
        BottomBorder("p04", 3, 8, 1,3,0,KnownColor.Black);
    }
}

} // end of namespace QualaTro.Report.M1.MgFakturaWz

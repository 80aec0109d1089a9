/*
 * Supplies the layout that the report's print calls look up by row key. A92 shows the link: it
 * prints page totals with "p05" and running totals with "p04". For each of those keys it passes
 * DruP 17 values, matching the 17 columns declared here, and puts its two amounts last, where both
 * rows carry the numeric pattern. Its "P+M" text is the fifteenth value. The colours fall into
 * four groups: DarkSlateGray heading rows, Black body rows, their Maroon copies, and the Navy m01
 * row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
  /// <summary>
  /// Print layout for the analytical cost-ledger report. The class keeps no state of its own.
  /// Everything is registered on ReportBase from Init, keyed by short row names such as "x01",
  /// "p21" or "E12". Several keys come in pairs that differ only by letter case: p00/P00, p01/P01,
  /// e00/E00, e02/E02 and e12/E12. Those pairs stay separate only while the base class matches keys
  /// case-sensitively.
  /// </summary>
  public partial class KP05ODRUANAL : ReportBase
  {
    #region OVERRIDE

    /// <summary>
    /// The work happens in three stages. First every row key gets its columns. Then margins,
    /// orientation and scale are set. Last come the per-row settings, separators and border lines.
    /// Every call after the Rtf block names a key whose columns are already declared by then. All p
    /// and e keys declare 17 columns, x00 to x04 declare 3 each, and m01 declares 2. In every Rtf
    /// call the last colour is White and the two colours before it are the same. Recolouring a row
    /// therefore means editing both of them in each of that row's calls.
    /// </summary>
    public override void Init()
    {
      // x00 to x04 are the three-column heading rows. Each declares the same format strings "37X",
      // "5X" and "43X" in DarkSlateGray. They differ only in alignment and in the boolean. x00
      // centres all three columns. Nothing later in this method gives x00 a FormatRow or border
      // call.
      base.Rtf("x00", "37X", Fonts.Tahoma10,  Alignment.Center,  true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // Every column of x00, x01, x02 and x03 passes true for the boolean.
      base.Rtf("x00", "5X",  Fonts.Tahoma10,  Alignment.Center,  true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // x00 is the only x row without a FormatRow call, so it alone lacks the CourierNew10 and
      // DarkSlateGray row settings that x01 to x04 receive.
      base.Rtf("x00", "43X", Fonts.Tahoma10,  Alignment.Center,  true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // x01 aligns all three columns left. It is also the only x row that receives a top border
      // below.
      base.Rtf("x01", "37X", Fonts.Tahoma10,  Alignment.Left,    true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // x01 is the only x row with both lines. Its top border passes 4 in the fourth place, while
      // its bottom border, like x04's, passes 2 there.
      base.Rtf("x01", "5X",  Fonts.Tahoma10,  Alignment.Left,    true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // x01's FormatRow passes 4, 0, 5, 4, 2, the largest values of any x row. x04 passes 1, 0, 5,
      // 0, 2, and x02 and x03 pass 0, 0, 5, 0, 0.
      base.Rtf("x01", "43X", Fonts.Tahoma10,  Alignment.Left,    true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // x02 and x03 mix alignments across their columns. Both start right, then left. The third
      // column is centred in x02 and right-aligned in x03.
      base.Rtf("x02", "37X", Fonts.Tahoma10,  Alignment.Right,   true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // The middle "5X" column is left-aligned in x01, x02 and x03 and centred in x00 and x04.
      base.Rtf("x02", "5X",  Fonts.Tahoma10,  Alignment.Left,    true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // x02 and x03 share their first two columns and their FormatRow values, and neither gets a
      // border or separator. The third column's alignment, Center here and Right in x03, is
      // therefore the only setting in this method that tells the two keys apart.
      base.Rtf("x02", "43X", Fonts.Tahoma10,  Alignment.Center,  true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      base.Rtf("x03", "37X", Fonts.Tahoma10,  Alignment.Right,   true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      base.Rtf("x03", "5X",  Fonts.Tahoma10,  Alignment.Left,    true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      base.Rtf("x03", "43X", Fonts.Tahoma10,  Alignment.Right,   true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // x04 is the only row whose columns all pass false for the boolean. Every other row passes
      // true at least on its last column.
      base.Rtf("x04", "37X", Fonts.Tahoma10,  Alignment.Right,   false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // x04 centres its last two columns, as x00 does. It differs from x00 in its right-aligned
      // first column and its false flags.
      base.Rtf("x04", "5X",  Fonts.Tahoma10,  Alignment.Center,  false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      base.Rtf("x04", "43X", Fonts.Tahoma10,  Alignment.Center,  false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
      // p21 is a 17-column row in Black. It uses Tahoma8 text, with Tahoma9 for the last three
      // columns. Its second and third "3X" calls are identical, as are its two "####" calls and
      // its two "###" calls. Nothing in the arguments tells those columns apart, so only their
      // place in the sequence does. Reordering calls within a key therefore changes which settings
      // land in which column.
      base.Rtf("p21", "1X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // In every 17-column key, p and e alike, the first three columns are centred and pass false.
      // The second column is always a Tahoma8 "7X".
      base.Rtf("p21", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p21", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // The fourth column is right-aligned here and in every other 17-column key except p02, p03,
      // p04, p05, p12 and p13, which centre it.
      base.Rtf("p21", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Column five is a right-aligned Tahoma8 "###" passing false in every 17-column key.
      base.Rtf("p21", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Column six is where the e keys use "57X" or "57Y" and where p02, p03, p12 and p13 switch
      // to a bold font.
      base.Rtf("p21", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Column seven is a right-aligned Tahoma8 "####" passing false in every 17-column key.
      base.Rtf("p21", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Column eight passes false here. p22, p00, P00, p01, P01 and p10 pass true, and every other
      // 17-column key passes false.
      base.Rtf("p21", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Column nine is a centred Tahoma8 "6X" passing false in every 17-column key.
      base.Rtf("p21", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Column ten is centred in every 17-column key except p22, which aligns it left. p01 and P01
      // use a centred "18Y" here instead of "18X".
      base.Rtf("p21", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Column eleven passes false here, as it does in p02 to p05, p08, p12, p13, e02, E02, e12
      // and E12. p22, p00, P00, p01, P01, p10, p11, e00 and E00 pass true.
      base.Rtf("p21", "14X",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Column twelve is a right-aligned Tahoma8 "1X" passing false in every 17-column key.
      base.Rtf("p21", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Among p21's first fifteen columns, this is the only left-aligned one. In every 17-column
      // key, column thirteen is a left-aligned Tahoma8 "2X" passing false.
      base.Rtf("p21", "2X",   Fonts.Tahoma8, Alignment.Left,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Column fourteen passes true here and in most keys. p04, p05, p11, e02, E02, e12 and E12
      // pass false.
      base.Rtf("p21", "3X",   Fonts.Tahoma8, Alignment.Right,  true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Column fifteen takes "P+M", the fifteenth of the 17 values A92 prints with p05 and p04. It
      // passes true in every 17-column key except p11. It uses Tahoma9 everywhere except p04, p05
      // and p08, which use Tahoma8.
      base.Rtf("p21", "1X",   Fonts.Tahoma9, Alignment.Right,  true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Column sixteen is right-aligned here. p22, p00, P00, e00 and E00 align this text column
      // left, and the keys with amounts align their numeric column right.
      base.Rtf("p21", "14X",   Fonts.Tahoma9, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p21 is the only key that centres its last column. Every 17-column key passes true on
      // column seventeen.
      base.Rtf("p21", "14X",   Fonts.Tahoma9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p22 keeps p21's sequence of format strings and fonts. It changes the alignment and the
      // boolean on several columns. Its "18X", its first "14X" and the closing two "14X" columns
      // align left. Its eighth column and three of those "14X" columns pass true, where p21 passes
      // false.
      base.Rtf("p22", "1X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p22 also shares p21's border arguments. Its differences from p21 are therefore these
      // alignments and flags plus FormatRow's first value, 1 against 2.
      base.Rtf("p22", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p22", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p22", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p22", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p22", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p22", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p22", "###",  Fonts.Tahoma8, Alignment.Right,  true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p22", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p22", "18X",  Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p22", "14X",   Fonts.Tahoma8, Alignment.Left,   true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p22", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p22", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p22", "3X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p22", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Like p21, p00, P00, e00 and E00, p22 keeps the text pattern "14X" in its last two columns,
      // so it has no numeric-pattern column.
      base.Rtf("p22", "14X",   Fonts.Tahoma9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p22", "14X",   Fonts.Tahoma9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p00 and P00 declare exactly the same 17 columns. Neither of them, nor e00 and E00,
      // receives a FormatRow or border call in this method. Their columns are all that is set
      // here.
      base.Rtf("p00", "1X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Columns one to nine are the same in p22, p00, P00, p01 and P01, including true on the
      // eighth.
      base.Rtf("p00", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p00", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p00", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p00", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p00", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p00", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p00", "###",  Fonts.Tahoma8, Alignment.Right,  true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p00", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p00 differs from p22 in three columns. It centres this "18X", right-aligns the next "14X",
      // and passes false on column sixteen where p22 passes true.
      base.Rtf("p00", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p01 keeps p00's flag on every column. It replaces the column before this one with "18Y"
      // and this one with "14Y", both centred, and turns the last two into amounts.
      base.Rtf("p00", "14X",   Fonts.Tahoma8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p00", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p00", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p00", "3X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p00", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Passing false here and true on the last column gives p00 the same flags on its final pair
      // as every amount row, even though both of these columns hold text.
      base.Rtf("p00", "14X",   Fonts.Tahoma9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p00", "14X",   Fonts.Tahoma9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // This repeats p00 column for column. Keep the two in step if they are meant to print alike.
      base.Rtf("P00", "1X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Both keys have all columns equal and neither gets a FormatRow or border call, so nothing
      // set in this method distinguishes P00 from p00.
      base.Rtf("P00", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "###",  Fonts.Tahoma8, Alignment.Right,  true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "14X",   Fonts.Tahoma8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "3X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "14X",   Fonts.Tahoma9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P00", "14X",   Fonts.Tahoma9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p01 is the first row kind with amount columns: its last two columns take the numeric
      // pattern instead of "14X". It also uses "18Y" and "14Y", centred, where the neighbouring
      // rows use "18X" and "14X".
      base.Rtf("p01", "1X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p01", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p01", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p01", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p01", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p01", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p01", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p01", "###",  Fonts.Tahoma8, Alignment.Right,  true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p01", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // "Y" patterns appear only here and in P01 ("18Y", "14Y") and in the e02 family ("57Y").
      // Every other column uses an "X" pattern or a numeric pattern.
      base.Rtf("p01", "18Y",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p01", "14Y",   Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p01", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p01", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p01", "3X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p01", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Read as a .NET custom numeric format, the part inside the braces has three sections
      // separated by semicolons: positive, negative and zero. The zero section is a single space,
      // so a zero amount prints as a blank cell. So does any nonzero value that rounds to 0.00
      // under the first two sections, such as 0.004 or -0.004. The negative section writes its own
      // minus sign, and that is the only sign printed for a negative value. The spaces between
      // digit groups are literal characters. For example, 1234567.5 prints as "1 234 567.50" and
      // -1234.5 as "-1 234.50". The decimal mark follows the current culture. A value with more
      // integer digits than the twelve placeholders still prints in full, with the extra digits on
      // the left.
      base.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // In every key with amount columns, the first amount passes false and the second passes
      // true. The amount font is Tahoma9 in p01, P01, p10, p11 and the e02 family, Tahoma8Bold in
      // p02, p03, p12 and p13, and Tahoma8 in p04, p05 and p08.
      base.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // This repeats p01 column for column, and the border calls for the two are identical too.
      // Their FormatRow values are the only thing that tells them apart.
      base.Rtf("P01", "1X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "###",  Fonts.Tahoma8, Alignment.Right,  true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "18Y",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "14Y",   Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "3X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p02 adds bold to its first, fourth and sixth columns and to both amount columns. p12
      // repeats these exact settings in Maroon. An edit here needs the same edit there if the two
      // should stay alike apart from colour.
      base.Rtf("p02", "1X",   Fonts.Tahoma9Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Unlike p01, p02 keeps "18X" and "14X" as text in columns ten and eleven. It passes false
      // on columns eight and eleven, so its only true flags are on columns 14, 15 and 17.
      base.Rtf("p02", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p02", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p02, p03, p12 and p13 use Tahoma9Bold in columns one and four. p04 and p05 also centre
      // column four, but in plain Tahoma8.
      base.Rtf("p02", "####", Fonts.Tahoma9Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p02", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // This sixth column is Tahoma8Bold in p02 and p12 and Tahoma9Bold in p03 and p13.
      base.Rtf("p02", "3X",   Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p02", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p02", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p02", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p02", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p02", "14X",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p02", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p02", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p02", "3X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p02", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Bold size-8 amounts set p02 apart from p01 and p10, whose amounts are regular Tahoma9.
      base.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p03 matches p02 except that its sixth column uses Tahoma9Bold instead of Tahoma8Bold. p13
      // repeats p03 in Maroon.
      base.Rtf("p03", "1X",   Fonts.Tahoma9Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "####", Fonts.Tahoma9Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // This font is p03's only column difference from p02. The two keys still differ at row
      // level: p03's FormatRow passes 1, 0, 0, 0, 1 against p02's 2, 0, 0, 2, 2, and their border
      // arguments differ too.
      base.Rtf("p03", "3X",   Fonts.Tahoma9Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "14X",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "3X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p04 and p05 declare identical columns, all in regular Tahoma8, amounts included. Unlike
      // most rows, they pass false on the "3X" column before the amounts. Their FormatRow and
      // border calls below are what differ.
      base.Rtf("p04", "1X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // A92 prints its running totals with this key. kon_rap goes in column one, "P+M" in column
      // fifteen, and wn_k and ma_k in the two amount columns.
      base.Rtf("p04", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p04", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p04", "####", Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p04", "###", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p04", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p04", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p04", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p04", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p04", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p04", "14X",  Fonts.Tahoma8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p04", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p04", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Column fourteen passes false in p04 and p05, which leaves column fifteen and the second
      // amount as their only true flags.
      base.Rtf("p04", "3X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p04", "1X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // wn_k and ma_k arrive here only after A92 has added the page totals into them. This row
      // therefore shows running totals that include the page just summed.
      base.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // The columns here are the same as p04. The larger first, fourth and fifth FormatRow values
      // and the border values of 2 come from the calls below.
      base.Rtf("p05", "1X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // A92 prints the page totals with this key, with "razem strona" in column one and wn_b and
      // ma_b in the amount columns. It then adds those totals into wn_k and ma_k and zeroes them.
      base.Rtf("p05", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "####", Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "###", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "14X",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "3X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "1X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p08 is all Tahoma8 apart from column three and right-aligns column four. Its only true
      // flags are on columns 14, 15 and 17.
      base.Rtf("p08", "1X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // This is the only Arial8 column in the report. Every other p08 column, the amounts
      // included, is Tahoma8.
      base.Rtf("p08", "3X",    Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "####",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "14X",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "3X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "1X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p10 follows the p01 pattern but with "18X" centred and "14X" right-aligned and marked
      // true. Its eighth column also passes true.
      base.Rtf("p10", "1X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "###",  Fonts.Tahoma8, Alignment.Right,  true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "14X",   Fonts.Tahoma8, Alignment.Right,   true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "3X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // The amounts here are regular Tahoma9, the same as p01's and p11's.
      base.Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }",  Fonts.Tahoma9, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }",  Fonts.Tahoma9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p11 follows p10, except that its eighth column and its "3X" and "1X" columns before the
      // amounts pass false.
      base.Rtf("p11", "1X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Besides those flags, p11 differs from p10 in FormatRow's first value, 1 against 0, and in
      // its bottom line's last number, 15 against 0. Their column formats, fonts and alignments
      // match.
      base.Rtf("p11", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "14X",   Fonts.Tahoma8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "3X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "1X",   Fonts.Tahoma9, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // p12 repeats p02 column for column, with every colour set to Maroon.
      base.Rtf("p12", "1X",   Fonts.Tahoma9Bold, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      // p12 also takes p02's FormatRow values and border arguments, and both stay Black. The
      // Maroon text colour in these calls is therefore p12's only difference from p02.
      base.Rtf("p12", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "####", Fonts.Tahoma9Bold, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "3X",   Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "14X",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "3X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      // p13 repeats p03 column for column, with every colour set to Maroon.
      base.Rtf("p13", "1X",   Fonts.Tahoma9Bold, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      // As with p12, FormatRow and borders match p03's and stay Black, so the Maroon text colour
      // is p13's only difference from p03.
      base.Rtf("p13", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "####", Fonts.Tahoma9Bold, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "3X",   Fonts.Tahoma9Bold, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "14X",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "3X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      // e00 has the same 17-column count as the p rows. It uses "57X" in sixth place and "16X" in
      // eleventh, where the p rows use "3X" and "14X".
      base.Rtf("e00", "1X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Apart from those two format strings, e00 differs from p00 only in passing false on column
      // eight.
      base.Rtf("e00", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e00", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e00", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e00", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e00", "57X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e00", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e00", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e00", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e00", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // This "16X" keeps p00's right alignment and true flag, so only the pattern changes. e00 and
      // E00 are the only e keys passing true on column eleven.
      base.Rtf("e00", "16X",   Fonts.Tahoma8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e00", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e00", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e00", "3X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e00", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Like p00, e00 ends with two left-aligned Tahoma9 "14X" text columns, the first passing
      // false and the second true.
      base.Rtf("e00", "14X",   Fonts.Tahoma9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e00", "14X",   Fonts.Tahoma9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // This repeats e00 column for column.
      base.Rtf("E00", "1X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // E00, like e00, gets no FormatRow or border call, so no setting made here separates the two
      // keys.
      base.Rtf("E00", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "57X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "16X",   Fonts.Tahoma8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "3X",   Fonts.Tahoma8, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "14X",   Fonts.Tahoma9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E00", "14X",   Fonts.Tahoma9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // e02 follows e00 with a few changes. Its sixth column is "57Y" in Tahoma8Bold, its first
      // column is bold, and its last two columns carry Tahoma9 amounts. It passes true only on the
      // "1X" column before the amounts and on the final column.
      base.Rtf("e02", "1X",   Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e02", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e02", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e02", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e02", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e02", "57Y",   Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e02", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e02", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e02", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e02", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // Column eleven passes false here, where e00 and E00 pass true. With column fourteen also
      // false, e02 has just two true flags: as few as p04, p05 and p11, and fewer than every other
      // p key.
      base.Rtf("e02", "16X",   Fonts.Tahoma8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e02", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e02", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e02", "3X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e02", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // These Tahoma9 amounts match p01's, not the bold size-8 amounts of p02.
      base.Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // This repeats e02 column for column; the FormatRow calls below are where the two differ.
      base.Rtf("E02", "1X",   Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "57Y",   Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "16X",   Fonts.Tahoma8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "3X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      base.Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
      // e12 repeats e02 column for column in Maroon, and E12 repeats E02 the same way.
      base.Rtf("e12", "1X",   Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      // e12 takes e02's FormatRow values, 0, 0, 0, 2, 2, and its border arguments, so only the
      // Maroon text differs.
      base.Rtf("e12", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "57Y",   Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "16X",   Fonts.Tahoma8, Alignment.Right, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "3X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("e12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      // This repeats e12 column for column.
      base.Rtf("E12", "1X",   Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      // E12 likewise matches E02 in FormatRow's all-zero values and in its borders, differing only
      // in its Maroon text.
      base.Rtf("E12", "7X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "3X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "57Y",   Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "####", Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "###",  Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "6X",   Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "18X",  Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "16X",   Fonts.Tahoma8, Alignment.Right, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "1X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "2X",   Fonts.Tahoma8, Alignment.Left,   false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "3X",   Fonts.Tahoma8, Alignment.Right,  false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "1X",   Fonts.Tahoma9, Alignment.Right,  true,  System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      base.Rtf("E12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.Maroon, System.Drawing.KnownColor.White);
      // m01 has just two columns, "15X" and "68X", in Arial10 and Navy. It gets a
      // SeparatorBeforeFirstColumn call below, but no FormatRow or border.
      base.Rtf("m01", "15X",  Fonts.Arial10, Alignment.Center, false, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White);
      // No other key uses Arial10 or Navy. Apart from the x rows, m01 is the only key with fewer
      // than 17 columns.
      base.Rtf("m01", "68X",  Fonts.Arial10, Alignment.Center, false, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White);

      #region MARGINES
      // This runs once per Init, after all columns are declared and before any row formatting.
      base.MarginesInit(1, 5, 5, 2);
      #endregion
      #region ORIENTACJA
      // MarginesInit, Orientacja and Skala each run once, and none of them names a row key.
      base.Orientacja(false);
      #endregion
      #region SKALA
      // This is the only page-level setting called through this rather than base.
      this.Skala(1, 95);
      #endregion

      #region X (headers)

      // x04 and m01 are the only keys given this call, and both pass false.
      base.SeparatorBeforeFirstColumn("x04", false);

      // Rtf, MarginesInit, Orientacja and SeparatorBeforeFirstColumn are called through base,
      // which always reaches the ReportBase implementation. FormatRow, TopBorder, BottomBorder and
      // Skala are called through this. If those members are virtual, an override in a class
      // derived from this one takes effect for them, but not for the base calls. The x rows pass
      // CourierNew10, DarkSlateGray and 5 as the third number. Every p and e row below passes
      // CourierNew12, Black and 0 there instead.
      this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
      // In every border call in this method, the second number equals the column count of its key.
      // It is 3 here for the three-column x rows and 17 for the p and e rows. Keep the two in step
      // if a row gains or loses a column.
      this.TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
      // x01 and x04 receive identical bottom-border arguments.
      this.BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);

      // x02 and x03 pass zero for every number except the third, which is 5 for all x rows.
      this.FormatRow("x02", 0, 0, 5, 0, 0,  Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
      this.FormatRow("x03", 0, 0, 5, 0, 0,  Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);

      // x04 has no top border, and its bottom border repeats x01's.
      this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
      this.BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
      #endregion

      base.SeparatorBeforeFirstColumn("m01", false);

      #region FORMAT
      // Several rows share values here. p21, p02, p05 and p12 all pass 2, 0, 0, 2, 2, while p22
      // differs from them only in its first value, 1. p03, p04 and p13 share 1, 0, 0, 0, 1.
      this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      // For every key except E02 and E12, FormatRow's fourth value equals the fourth number of the
      // key's top border where it has one. Its fifth value likewise equals the fourth number of
      // its bottom border. For example, x01 passes 4 and 2 here, and its top and bottom borders
      // pass 4 and 2. E02 and E12 pass 0 and 0 here against 2 and 2 on their lines. Change both
      // calls together to keep that pairing.
      this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      // p01 and P01 have identical columns and identical borders. The first value here, 1 against
      // 0, is all that separates them in this method.
      this.FormatRow("p01", 1, 0, 0, 0, 0, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      this.FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      this.FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      this.FormatRow("p03", 1, 0, 0, 0, 1, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      // A92 prints p05 and then p04 straight after it. These two calls, 2, 0, 0, 2, 2 against 1,
      // 0, 0, 0, 1, are part of what separates the page-total line from the running-total line,
      // since their columns are identical.
      this.FormatRow("p04", 1, 0, 0, 0, 1, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      this.FormatRow("p05", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      // p08 and p10 pass zero for every number.
      this.FormatRow("p08", 0, 0, 0, 0, 0, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      this.FormatRow("p10", 0, 0, 0, 0, 0, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      this.FormatRow("p11", 1, 0, 0, 0, 0, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      this.FormatRow("p12", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      this.FormatRow("p13", 1, 0, 0, 0, 1, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      // e02 and e12 pass 0, 0, 0, 2, 2, while their upper-case twins E02 and E12 pass all zeros.
      // Apart from the key's letter case, that is their only difference.
      this.FormatRow("e02", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      this.FormatRow("E02", 0, 0, 0, 0, 0, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      this.FormatRow("e12", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      this.FormatRow("E12", 0, 0, 0, 0, 0, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
      #endregion

      #region BORDERS
      // Every p and e row given a FormatRow call also gets a Black top and bottom line here,
      // spanning 0 to 17. p21, p22, p02, p05, p12 and the four e keys pass 2 in the fourth place
      // of both calls. The other rows pass 0 there, except that the bottom lines of p03, p04 and
      // p13 pass 1.
      this.TopBorder("p21", 0, 17, 1, 2, System.Drawing.KnownColor.Black);
      this.BottomBorder("p21", 0, 17, 1, 2, 0, System.Drawing.KnownColor.Black);
      this.TopBorder("p22", 0, 17, 1, 2, System.Drawing.KnownColor.Black);
      this.BottomBorder("p22", 0, 17, 1, 2, 0, System.Drawing.KnownColor.Black);
      this.TopBorder("p01", 0, 17, 1, 0, System.Drawing.KnownColor.Black);
      // p01, P01 and p11 pass 15 as the last number of their bottom line. Every other bottom line
      // passes 0.
      this.BottomBorder("p01", 0, 17, 1, 0, 15, System.Drawing.KnownColor.Black);
      this.TopBorder("P01", 0, 17, 1, 0, System.Drawing.KnownColor.Black);
      this.BottomBorder("P01", 0, 17, 1, 0, 15, System.Drawing.KnownColor.Black);
      this.TopBorder("p02", 0, 17, 1, 2, System.Drawing.KnownColor.Black);
      this.BottomBorder("p02", 0, 17, 1, 2, 0, System.Drawing.KnownColor.Black);
      // p03's top line still spans 0 to 17, so only its bottom line is shortened.
      this.TopBorder("p03", 0, 17, 1, 0, System.Drawing.KnownColor.Black);
      // p03 and p13 are the only bottom lines that start at 14 instead of 0.
      this.BottomBorder("p03", 14, 17, 1, 1, 0, System.Drawing.KnownColor.Black);
      this.TopBorder("p04", 0, 17, 1, 0, System.Drawing.KnownColor.Black);
      // p04's bottom line passes 1, as p03's and p13's do, but it starts at 0 and so spans the
      // full width.
      this.BottomBorder("p04", 0, 17, 1, 1, 0, System.Drawing.KnownColor.Black);
      this.TopBorder("p05", 0, 17, 1, 2, System.Drawing.KnownColor.Black);
      this.BottomBorder("p05", 0, 17, 1, 2, 0, System.Drawing.KnownColor.Black);
      this.TopBorder("p08", 0, 17, 1, 0, System.Drawing.KnownColor.Black);
      this.BottomBorder("p08", 0, 17, 1, 0, 0, System.Drawing.KnownColor.Black);
      this.TopBorder("p10", 0, 17, 1, 0, System.Drawing.KnownColor.Black);
      this.BottomBorder("p10", 0, 17, 1, 0, 0, System.Drawing.KnownColor.Black);
      this.TopBorder("p11", 0, 17, 1, 0, System.Drawing.KnownColor.Black);
      this.BottomBorder("p11", 0, 17, 1, 0, 15, System.Drawing.KnownColor.Black);
      this.TopBorder("p12", 0, 17, 1, 2, System.Drawing.KnownColor.Black);
      this.BottomBorder("p12", 0, 17, 1, 2, 0, System.Drawing.KnownColor.Black);
      this.TopBorder("p13", 0, 17, 1, 0, System.Drawing.KnownColor.Black);
      this.BottomBorder("p13", 14, 17, 1, 1, 0, System.Drawing.KnownColor.Black);
      this.TopBorder("e02", 0, 17, 1, 2, System.Drawing.KnownColor.Black);
      this.BottomBorder("e02", 0, 17, 1, 2, 0, System.Drawing.KnownColor.Black);
      // E02 and E12 take the same border arguments as e02 and e12, even though their FormatRow
      // values are all zero.
      this.TopBorder("E02", 0, 17, 1, 2, System.Drawing.KnownColor.Black);
      this.BottomBorder("E02", 0, 17, 1, 2, 0, System.Drawing.KnownColor.Black);
      this.TopBorder("e12", 0, 17, 1, 2, System.Drawing.KnownColor.Black);
      this.BottomBorder("e12", 0, 17, 1, 2, 0, System.Drawing.KnownColor.Black);
      this.TopBorder("E12", 0, 17, 1, 2, System.Drawing.KnownColor.Black);
      this.BottomBorder("E12", 0, 17, 1, 2, 0, System.Drawing.KnownColor.Black);
      #endregion

    }
    #endregion

  }
}

/*
 * Configures the layout of one report in a single Init override. A long run of Rtf calls gives
 * each row key, in turn, a format string, a font, an alignment, a flag and three colours. Margin,
 * scale, separator, row-format and border calls on the same keys follow. Keys x00 to x04 take
 * three entries each, and keys p00 to p11 and p18 take eighteen, except p06, which takes fourteen.
 * Within this method the string keys are the only link between the two halves, so a key renamed in
 * one call must be renamed in every call that names it.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.RejVatS

{
    public partial class REJVATSPRZEDAZ : ReportBase
    {
		/// <summary>
		/// Every statement is a call with literal arguments, so the body has no branches and no
		/// error handling of its own; any failure comes from the called members.
		/// </summary>
		public override void Init()
		{
			// The five x keys each receive the same three format strings in the same order, 42X,
			// 5X and 43X. All use CourierNew10, with DarkSlateGray for the first two colours and
			// White for the third, so they differ only in alignment and flag. For x00 all three
			// entries are centred and the flag is true.
			Rtf("x00","42X",Fonts.CourierNew10,Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			Rtf("x00","5X",Fonts.CourierNew10,Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			Rtf("x00","43X",Fonts.CourierNew10,Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			// x01 repeats the x00 entries with every alignment switched to Right. It is also the
			// only x key given both a FormatRow and a top and bottom border further down.
			Rtf("x01","42X",Fonts.CourierNew10,Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			Rtf("x01","5X",Fonts.CourierNew10,Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			Rtf("x01","43X",Fonts.CourierNew10,Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			// x02 mixes alignments by position: Left for 42X, Right for 5X and Center for 43X,
			// with the flag still true.
			Rtf("x02","42X",Fonts.CourierNew10,Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			Rtf("x02","5X",Fonts.CourierNew10,Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			Rtf("x02","43X",Fonts.CourierNew10,Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			// x03 differs from x02 only in the third entry, which is Left instead of Center.
			Rtf("x03","42X",Fonts.CourierNew10,Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			Rtf("x03","5X",Fonts.CourierNew10,Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			Rtf("x03","43X",Fonts.CourierNew10,Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			// x04 is the only x key passing false as the flag, for all three entries. It is also
			// one of the two keys named in a SeparatorBeforeFirstColumn call, and it gets its own
			// FormatRow and bottom border.
			Rtf("x04","42X",Fonts.CourierNew10,Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			Rtf("x04","5X",Fonts.CourierNew10,Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			Rtf("x04","43X",Fonts.CourierNew10,Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
			// p00 has a format list of its own (2X, 3X, 4X, 6X, 6X, 11X, 3X, 10X, 11X, then five
			// 9X, 11X, 8X, 11X, 11X), not the list shared by p01 to p04, and every entry is
			// centred in black. Its first two entries use Arial8 and pass false as the flag; from
			// the third on, every entry passes true.
			Rtf("p00","2X",Fonts.Arial8,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","3X",Fonts.Arial8,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			// Positions three to five use Arial7, as p02 and p03 do at the same positions; the
			// rest of p00 returns to Arial8.
			Rtf("p00","4X",Fonts.Arial7,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","6X",Fonts.Arial7,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","6X",Fonts.Arial7,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","11X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","3X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","10X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","11X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","9X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","9X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","9X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","9X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","9X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","11X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","8X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","11X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p00","11X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			// p01 to p04 share one ordered list of eighteen format strings: 3X, 3X, 4X, 8X, 8X,
			// 10X, 4X, 11X, 12X, 9X, 10X, three 9X, 13X, 9X, 13X, 13X. Adding, removing or
			// reordering an entry in one key shifts every later position out of line with the
			// other three. In p01 the flag is false at positions two, four, eight and ten and true
			// elsewhere.
			Rtf("p01","3X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","3X",Fonts.Arial8,Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","4X",Fonts.Arial7,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","8X",Fonts.Arial7,Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			// The fifth p01 entry is the only one in the method set in Arial6.
			Rtf("p01","8X",Fonts.Arial6,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","10X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","4X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			// Positions eight to eleven of p01 are centred; from position twelve to the end p01 is
			// right-aligned.
			Rtf("p01","11X",Fonts.Arial8,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","12X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","9X",Fonts.Arial8,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","10X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","9X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","9X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","9X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","13X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","9X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","13X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p01","13X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			// p02 keeps the p01 format list but passes true everywhere except position eight
			// (11X). It centres positions one, three, eight and nine and right-aligns the rest.
			Rtf("p02","3X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","3X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","4X",Fonts.Arial7,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","8X",Fonts.Arial7,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","8X",Fonts.Arial7,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","10X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","4X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","11X",Fonts.Arial8,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","12X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","9X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","10X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","9X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","9X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","9X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","13X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","9X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","13X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p02","13X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			// p03 passes false only at positions two and four. It centres the first four positions
			// and positions ten and eleven, and right-aligns the others.
			Rtf("p03","3X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","3X",Fonts.Arial8,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","4X",Fonts.Arial7,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","8X",Fonts.Arial7,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","8X",Fonts.Arial7,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","10X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","4X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","11X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","12X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","9X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","10X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","9X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","9X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","9X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","13X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","9X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","13X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p03","13X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			// p04 switches the whole key to Arial10 in DarkOrchid, with alignments that match p03
			// position by position.
			Rtf("p04","3X",Fonts.Arial10,Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","3X",Fonts.Arial10,Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","4X",Fonts.Arial10,Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","8X",Fonts.Arial10,Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","8X",Fonts.Arial10,Alignment.Right, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","10X",Fonts.Arial10,Alignment.Right, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","4X",Fonts.Arial10,Alignment.Right, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","11X",Fonts.Arial10,Alignment.Right, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","12X",Fonts.Arial10,Alignment.Right, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","9X",Fonts.Arial10,Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","10X",Fonts.Arial10,Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","9X",Fonts.Arial10,Alignment.Right, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","9X",Fonts.Arial10,Alignment.Right, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","9X",Fonts.Arial10,Alignment.Right, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			// Positions fifteen and eighteen, both 13X, are the only p04 entries passing true;
			// every other p04 entry passes false.
			Rtf("p04","13X",Fonts.Arial10,Alignment.Right, true, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","9X",Fonts.Arial10,Alignment.Right, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","13X",Fonts.Arial10,Alignment.Right, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			Rtf("p04","13X",Fonts.Arial10,Alignment.Right, true, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White); 
			// p05 and p07 share a third layout. Add.MM.yy sits at positions four, five and
			// seventeen, 15X at six, 4X at seven, and the long numeric pattern at positions eight
			// to sixteen and eighteen. p05 uses Arial7Bold for its first six entries and plain
			// Arial7 from position seven on, except the seventeenth. Only its second entry passes
			// false.
			Rtf("p05","3X",Fonts.Arial7Bold,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p05","3X",Fonts.Arial7Bold,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p05","4X",Fonts.Arial7Bold,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			// Add.MM.yy is used as it stands, and every call in the method that passes it is
			// right-aligned.
			Rtf("p05","Add.MM.yy",Fonts.Arial7Bold,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p05","Add.MM.yy",Fonts.Arial7Bold,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p05","15X",Fonts.Arial7Bold,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p05","4X",Fonts.Arial7,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			// This pattern, inside the braces, has the shape of a .NET custom numeric format with
			// three sections split by semicolons. The first section is for positive values, the
			// second is for negative ones and carries its own literal minus sign, and the third, a
			// single space, is for zero, so a zero amount would come out blank rather than as
			// 0.00. The 0.00 tail gives at least one integer digit and exactly two decimals, so
			// 0.5 would show as 0.50. In .NET the point stands for the culture's decimal
			// separator. Every call passing this pattern is left-aligned.
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			// The seventeenth p05 entry returns to Arial7Bold, like the text entries at the start
			// of the row, between two numeric entries.
			Rtf("p05","Add.MM.yy",Fonts.Arial7Bold,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			// p06 is the shortest p key, with fourteen entries. Its first twelve follow the p01 to
			// p04 format list, and it ends with Add.MM.yy and a 13X. Every entry passes false as
			// the flag except the last. Position two is the only Verdana7 entry in the method.
			Rtf("p06","3X",Fonts.Arial7,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p06","3X",Fonts.Verdana7,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p06","4X",Fonts.Arial7,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p06","8X",Fonts.Arial7,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p06","8X",Fonts.Arial7,Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p06","10X",Fonts.Arial7,Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p06","4X",Fonts.Arial7,Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p06","11X",Fonts.Arial7,Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p06","12X",Fonts.Arial7,Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p06","9X",Fonts.Arial7,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p06","10X",Fonts.Arial7,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p06","9X",Fonts.Arial7,Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			// The thirteenth p06 entry takes Add.MM.yy in Arial7Bold where p01 to p04 have 9X at
			// that position.
			Rtf("p06","Add.MM.yy",Fonts.Arial7Bold,Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p06","13X",Fonts.Arial7,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			// p07 repeats the p05 format list and flag values position by position. It uses Arial8
			// at positions one, two, six and seven, Arial7 elsewhere, and Arial7Bold for the
			// seventeenth entry, and it right-aligns position six, which p05 centres.
			Rtf("p07","3X",Fonts.Arial8,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","3X",Fonts.Arial8,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","4X",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","Add.MM.yy",Fonts.Arial7,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","Add.MM.yy",Fonts.Arial7,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","15X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","4X",Fonts.Arial8,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","Add.MM.yy",Fonts.Arial7Bold,Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			Rtf("p07","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
			// p08 to p11 and p18 share a fourth layout: Add.MM.yy at positions four and five, 15X
			// at six, 4X at seven and the numeric pattern at every position from eight to
			// eighteen. In each of these keys, positions seven onward pass true as the flag and
			// the first six pass false. p08 draws in DarkCyan, with Arial9 or Arial8 for the first
			// seven entries and Arial7 for the numbers.
			Rtf("p08","3X",Fonts.Arial9,Alignment.Left, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","3X",Fonts.Arial9,Alignment.Center, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","4X",Fonts.Arial8,Alignment.Left, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","Add.MM.yy",Fonts.Arial8,Alignment.Right, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","Add.MM.yy",Fonts.Arial8,Alignment.Right, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","15X",Fonts.Arial9,Alignment.Right, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","4X",Fonts.Arial9,Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			// The eleven numeric entries here, positions eight to eighteen, replace the mix of
			// dates and numbers that p05 and p07 have from position eight on.
			Rtf("p08","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p08","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			// p09 keeps the p08 layout in Indigo and makes every entry bold: Arial8Bold for the
			// first seven and Arial7Bold for the numbers.
			Rtf("p09","3X",Fonts.Arial8Bold,Alignment.Left, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","3X",Fonts.Arial8Bold,Alignment.Center, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","4X",Fonts.Arial8Bold,Alignment.Left, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","Add.MM.yy",Fonts.Arial8Bold,Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","Add.MM.yy",Fonts.Arial8Bold,Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","15X",Fonts.Arial8Bold,Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","4X",Fonts.Arial8Bold,Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7Bold,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7Bold,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7Bold,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7Bold,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7Bold,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7Bold,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7Bold,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7Bold,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7Bold,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7Bold,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p09","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial7Bold,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			// p10 uses Indigo like p09 but without bold, with Arial10 or Arial9 for the first
			// seven positions and Arial8 for the numbers.
			Rtf("p10","3X",Fonts.Arial10,Alignment.Left, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","3X",Fonts.Arial10,Alignment.Center, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","4X",Fonts.Arial9,Alignment.Left, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","Add.MM.yy",Fonts.Arial9,Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","Add.MM.yy",Fonts.Arial9,Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","15X",Fonts.Arial10,Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","4X",Fonts.Arial9,Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p10","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			// Apart from the key, this block repeats p10 entry for entry. Further down the two
			// keys differ only in the first FormatRow argument: 2 for p10 and 1 for p11.
			Rtf("p11","3X",Fonts.Arial10,Alignment.Left, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","3X",Fonts.Arial10,Alignment.Center, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","4X",Fonts.Arial9,Alignment.Left, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","Add.MM.yy",Fonts.Arial9,Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","Add.MM.yy",Fonts.Arial9,Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","15X",Fonts.Arial10,Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","4X",Fonts.Arial9,Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White); 
			// p18 copies the p08 entries, colour included, except that its numbers use Arial8
			// instead of Arial7 and its second entry uses 35Z in place of 3X.
			Rtf("p18","3X",Fonts.Arial9,Alignment.Left, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","35Z",Fonts.Arial9,Alignment.Center, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","4X",Fonts.Arial8,Alignment.Left, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","Add.MM.yy",Fonts.Arial8,Alignment.Right, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","Add.MM.yy",Fonts.Arial8,Alignment.Right, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","15X",Fonts.Arial9,Alignment.Right, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","4X",Fonts.Arial9,Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			Rtf("p18","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Left, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White); 
			// From here on the calls no longer set per-entry values. MarginesInit and Skala take
			// only numeric literals and no row key.
			MarginesInit(1,5,5,2);
			Skala(100,94);
			// SeparatorBeforeFirstColumn is called for exactly two keys, x04 and p00, both with
			// false.
			SeparatorBeforeFirstColumn("x04", false);
			// FormatRow runs for x01 to x04 but not x00, each time with CourierNew10 and
			// DarkSlateGray, the colour the x entries use. For each row here, FormatRow's fourth
			// and fifth numbers equal the fourth number of that row's TopBorder and BottomBorder,
			// wherever those are called. For example, x01 passes 4 and 2 here, then 4 to TopBorder
			// and 2 to BottomBorder, so keep both sides in step when editing.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x01 is the only x key with a top border; its bottom border uses the same first three
			// numbers, 0, 3 and 1.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// x02 and x03 pass zero in every FormatRow slot except the third, the 5 that all four
			// x rows share, and they get no borders.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x04 passes 1 as its first FormatRow number and reuses the x01 bottom-border numbers,
			// but it has no top border.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// p00 gets the separator call but no FormatRow or border call, whereas x00 appears in
			// none of these calls.
			SeparatorBeforeFirstColumn("p00", false);
			// Every p FormatRow passes 0 in the second and third slots and uses CourierNew12 in
			// Black, even for keys whose entries above use DarkOrchid, DarkCyan or Indigo with
			// Arial fonts. The first number is 2 for p01, p06, p10 and p18, 4 for p02, p04, p05
			// and p07, 1 for p03 and p11, and 0 for p08 and p09.
			FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// p05 to p07 pass 1 and 1 as the last two numbers, where every other p row passes 2
			// and 2, and their borders below use 1 as the matching value.
			FormatRow("p05", 4, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p06", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p07", 4, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p08", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p09", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p10", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p11", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p18", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// Every p key from p01 on gets a TopBorder and then a BottomBorder in Black, and each
			// BottomBorder takes an extra trailing 0 before the colour. For p01 the second number
			// is 18 in both calls and the third is 1.
			TopBorder("p01", 0, 18, 1, 2, KnownColor.Black);
			BottomBorder("p01", 0, 18, 1, 2, 0, KnownColor.Black);
			// p02 passes 0 where p01 passes 18, in both its top and its bottom border.
			TopBorder("p02", 0, 0, 1, 2, KnownColor.Black);
			BottomBorder("p02", 0, 0, 1, 2, 0, KnownColor.Black);
			// p03 and p04 pass identical border numbers, 0, 18, 0 and 2, and they are the only
			// rows here with 0 in the third slot.
			TopBorder("p03", 0, 18, 0, 2, KnownColor.Black);
			BottomBorder("p03", 0, 18, 0, 2, 0, KnownColor.Black);
			TopBorder("p04", 0, 18, 0, 2, KnownColor.Black);
			BottomBorder("p04", 0, 18, 0, 2, 0, KnownColor.Black);
			// p05 and p07 use 0, 0, 1, 1 for both borders; the final 1 matches their FormatRow
			// values above.
			TopBorder("p05", 0, 0, 1, 1, KnownColor.Black);
			BottomBorder("p05", 0, 0, 1, 1, 0, KnownColor.Black);
			TopBorder("p06", 0, 18, 1, 1, KnownColor.Black);
			BottomBorder("p06", 0, 0, 1, 1, 0, KnownColor.Black);
			TopBorder("p07", 0, 0, 1, 1, KnownColor.Black);
			BottomBorder("p07", 0, 0, 1, 1, 0, KnownColor.Black);
			// p08 and p09 use the p02 border numbers, 0, 0, 1, 2, in both calls.
			TopBorder("p08", 0, 0, 1, 2, KnownColor.Black);
			BottomBorder("p08", 0, 0, 1, 2, 0, KnownColor.Black);
			TopBorder("p09", 0, 0, 1, 2, KnownColor.Black);
			BottomBorder("p09", 0, 0, 1, 2, 0, KnownColor.Black);
			// p10, p11 and p18 repeat the p01 border numbers, 0, 18, 1, 2, in both calls, so these
			// three rows end with identical border settings.
			TopBorder("p10", 0, 18, 1, 2, KnownColor.Black);
			BottomBorder("p10", 0, 18, 1, 2, 0, KnownColor.Black);
			TopBorder("p11", 0, 18, 1, 2, KnownColor.Black);
			BottomBorder("p11", 0, 18, 1, 2, 0, KnownColor.Black);
			TopBorder("p18", 0, 18, 1, 2, KnownColor.Black);
			BottomBorder("p18", 0, 18, 1, 2, 0, KnownColor.Black);
		}
	}
}

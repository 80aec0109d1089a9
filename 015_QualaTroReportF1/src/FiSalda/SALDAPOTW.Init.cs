/*
 * Sets up the layout of every row template this report uses, then applies page-level settings, all
 * inside the Init override of this ReportBase partial class. Each Rtf call pairs a row key string
 * with a pattern string, a font, an alignment, a boolean flag and three colours, and the calls for
 * one key are grouped together. FormatRow, TopBorder, BottomBorder and SeparatorBeforeFirstColumn
 * then adjust templates by the same keys, and every key they receive has already had its Rtf
 * entries registered earlier in the method. The method has no branches or state of its own: every
 * argument is a literal.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSalda
{
  public partial class SALDAPOTW : ReportBase
  {
    /// <summary>
    /// Every Rtf call below passes Black, Black and White as its three colours, so the templates
    /// differ only in key, pattern, font, alignment and flag.
    /// </summary>
    public override void Init()
    {
      // The nine p00 entries are repeated unchanged under P00 further down, alignments and flags
      // included. If both templates must keep looking alike, edit them together. p00 gets no
      // FormatRow, border or separator call later in the method.
      Rtf("p00","3X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p00","19X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // These two 9X entries differ only in the flag, like the two date entries in the p01, p02
      // and p03 groups.
      Rtf("p00","9X",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p00","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p00","26X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p00","5X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p00","14X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p00","15X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p00","12X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

      // p21 and p22 carry identical lists, all Verdana9, centred and flagged true. They match
      // p00's patterns except for the last two (12X and 11X in place of 15X and 12X). The two keys
      // differ only in the FormatRow and border calls further down, where p21 gets a top border
      // and p22 a bottom border.
      Rtf("p21","3X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","19X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","9X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","9X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","26X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","5X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","14X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","12X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","11X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

      Rtf("p22","3X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","19X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","9X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","9X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","26X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","5X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","14X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","12X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","11X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

      // p01 mixes plain patterns ending in X or Y, two Ayyyy.MM.dd date entries, a ###### entry
      // and three numeric patterns. P01 further down repeats this list exactly.
      Rtf("p01","3X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p01","19Y",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p01","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p01","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p01","25Y",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p01","######",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The pattern has three sections separated by semicolons, laid out like a .NET
      // positive;negative;zero custom numeric format. Its third section is a single space, and the
      // whole string is wrapped in braces.
      Rtf("p01","{## ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // This differs from the previous pattern only by one extra # at the front of the first
      // section; the negative section is identical in both.
      Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // Unlike the two before it, this pattern has no braces or sections: nine # placeholders and
      // one 0 before the point, two decimals after.
      Rtf("p01","#########0.00",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

      // p02 differs from p01 in four places: the first entry's flag is false, the second entry is
      // 19X with flag false instead of 19Y with true, and the fifth is 24X instead of 25Y. It is
      // also the only one of p01, p02 and p03 passed to SeparatorBeforeFirstColumn, and its
      // borders start from 4 where the other rows use 0.
      Rtf("p02","3X",Fonts.Arial9,Alignment.Justify,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p02","19X",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p02","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p02","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p02","24X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p02","######",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p02","{## ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p02","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p02","#########0.00",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

      // p03 matches p02 except that its first two entries are flagged true. Against p01 it differs
      // only in the 19X and 24X patterns. It gets a bottom border but no top border.
      Rtf("p03","3X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p03","19X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p03","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p03","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p03","24X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p03","######",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p03","{## ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p03","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p03","#########0.00",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

      // The short m01, e03, k01 and k02 groups, like n01 and n02 below, have every flag false.
      // Each of these keys is later passed to SeparatorBeforeFirstColumn with false.
      Rtf("m01","90X",Fonts.Verdana8_5,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("e03","8X",Fonts.Arial10,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("e03","9X",Fonts.Arial10,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // Only this last e03 entry uses the bold Arial10 font; the first two use the regular one.
      Rtf("e03","68Y",Fonts.Arial10Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("k01","16X",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("k01","9X",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // k01 and k02 both end in a 53Y Verdana9Bold entry. In k01 all three entries are bold, while
      // k02's first two use regular Verdana9.
      Rtf("k01","53Y",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("k02","4X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("k02","16X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("k02","53Y",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);

      // Identical to the p00 list above under a separate key; P00, like p00, gets no row
      // formatting or borders afterwards.
      Rtf("P00","3X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P00","19X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P00","9X",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P00","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P00","26X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P00","5X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P00","14X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P00","15X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P00","12X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      // A copy of the p01 list. Its FormatRow call further down differs from p01's only in its
      // first integer, and its border calls are the same as p01's.
      Rtf("P01","3X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P01","19Y",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P01","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P01","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P01","25Y",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P01","######",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P01","{## ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("P01","#########0.00",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

      // w00 uses Arial8 throughout, and W00 below repeats it exactly. Both are the only w keys
      // passed to SeparatorBeforeFirstColumn.
      Rtf("w00","10X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w00","5X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w00","30Y",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w00","4X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w00","9X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w00","9X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w00","9X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w00","9X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w00","13X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);

      // w21 and w22 have identical lists in Arial9 with a 15X last entry where w00 has 13X. The
      // 30Y entry is the only one flagged false in each group. Their FormatRow calls differ only
      // in the first integer (2 against 1).
      Rtf("w21","10X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w21","5X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w21","30Y",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w21","4X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w21","9X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w21","9X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w21","9X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w21","9X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w21","15X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

      Rtf("w22","10X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w22","5X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w22","30Y",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w22","4X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w22","9X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w22","9X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w22","9X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w22","9X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w22","15X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

      // w01 keeps w00's first four patterns but uses Arial9Bold for the first three. In the fifth
      // and sixth places, where w00 has 9X, it has two three-section numeric patterns. Its last
      // entry is 14X.
      Rtf("w01","10X",Fonts.Arial9Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w01","5X",Fonts.Arial9Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w01","30Y",Fonts.Arial9Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w01","4X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w01","{## ### ### ##0.00;-## ### ### ##0.00; ",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w01","{## ### ### ##0.00;-## ### ### ##0.00; ",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w01","9X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w01","9X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("w01","14X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      Rtf("W00","10X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W00","5X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W00","30Y",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W00","4X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W00","9X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W00","9X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W00","9X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W00","9X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W00","13X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);

      // W01 differs from w01 only in its last entry (13X against 14X). Further down it also
      // differs in the first integer of FormatRow (0 against 1) and of BottomBorder (1 against 0).
      Rtf("W01","10X",Fonts.Arial9Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W01","5X",Fonts.Arial9Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W01","30Y",Fonts.Arial9Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W01","4X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W01","{## ### ### ##0.00;-## ### ### ##0.00; ",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W01","{## ### ### ##0.00;-## ### ### ##0.00; ",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W01","9X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W01","9X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("W01","13X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      // n01 and n02 each hold a single 53X entry and differ only in regular against bold Verdana9.
      Rtf("n01","53X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("n02","53X",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);

      // Both n rows use the same five integers that p21 uses below. Like every FormatRow call in
      // the method, the font is CourierNew12 and the colour black.
      FormatRow("n01",2,0,3,3,0,Fonts.CourierNew12,KnownColor.Black);
      FormatRow("n02",2,0,3,3,0,Fonts.CourierNew12,KnownColor.Black);
      SeparatorBeforeFirstColumn("n01",false);
      SeparatorBeforeFirstColumn("n02",false);


      // The page-level calls come after all row templates are registered and take no row key.
      // Their arguments are literals only, with Skala receiving 100 for both values.
      Rozmiar(0,0);
      MarginesInit(1,5,5,2);
      Orientacja(false);
      Kopia(2);
      Skala(100,100);
      // Rows missing from this list, including p01, p03, p21, p22, w21, w22, w01 and W01, are
      // never passed to SeparatorBeforeFirstColumn.
      SeparatorBeforeFirstColumn("p02",false);
      SeparatorBeforeFirstColumn("m01",false);
      SeparatorBeforeFirstColumn("e03",false);
      SeparatorBeforeFirstColumn("k01",false);
      SeparatorBeforeFirstColumn("k02",false);
      SeparatorBeforeFirstColumn("w00",false);
      SeparatorBeforeFirstColumn("W00",false);

      // Across all FormatRow calls only the five integers vary. p01, p02 and p03 share 1,0,3,3,3,
      // while p22 differs from them in the fourth and fifth values (0 and 3).
      FormatRow("p21",2,0,3,3,0,Fonts.CourierNew12,KnownColor.Black);
      FormatRow("p22",1,0,3,0,3,Fonts.CourierNew12,KnownColor.Black);
      FormatRow("p01",1,0,3,3,3,Fonts.CourierNew12,KnownColor.Black);
      FormatRow("p02",1,0,3,3,3,Fonts.CourierNew12,KnownColor.Black);
      FormatRow("p03",1,0,3,3,3,Fonts.CourierNew12,KnownColor.Black);
      // TopBorder takes a key, four integers and a colour; BottomBorder takes a key, five integers
      // and a colour. The p21 top border and the p22 bottom border share the leading 0,9,2,3.
      TopBorder("p21",0,9,2,3,KnownColor.Black);
      BottomBorder("p22",0,9,2,3,0,KnownColor.Black);
      // p01 gets a top border with third integer 0 and a bottom border with third integer 1. P01
      // below repeats both calls unchanged.
      TopBorder("p01",0,9,0,3,KnownColor.Black);
      BottomBorder("p01",0,9,1,3,0,KnownColor.Black);
      // The p02 pair starts from 4 instead of 0, and its bottom border uses 2 as the third integer
      // where p01's uses 1.
      TopBorder("p02",4,9,0,3,KnownColor.Black);
      BottomBorder("p02",4,9,2,3,0,KnownColor.Black);
      // p03's bottom border has the same arguments as p02's except for the leading 0.
      BottomBorder("p03",0,9,2,3,0,KnownColor.Black);


      // The FormatRow arguments match p01's apart from the first integer, 0 here against 1 there.
      FormatRow("P01",0,0,3,3,3,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("P01",0,9,0,3,KnownColor.Black);
      BottomBorder("P01",0,9,1,3,0,KnownColor.Black);

      // The three w rows share 0,1,2 after their first two integers and differ only in the first,
      // which is 2 for w21 and 1 for w22 and w01.
      FormatRow("w21",2,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
      FormatRow("w22",1,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
      FormatRow("w01",1,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("w01",0,9,1,2,KnownColor.Black);
      // The w01 bottom border carries 15 as its fifth integer, where w21 and w22 pass 0. W01 below
      // keeps that 15.
      BottomBorder("w01",0,9,1,2,15,KnownColor.Black);
      TopBorder("w21",0,9,1,2,KnownColor.Black);
      BottomBorder("w21",0,9,1,2,0,KnownColor.Black);
      TopBorder("w22",0,9,1,2,KnownColor.Black);
      BottomBorder("w22",0,9,1,2,0,KnownColor.Black);

      // W01 mirrors w01's formatting except for a 0 as the first FormatRow integer and a 1 as the
      // first BottomBorder integer.
      FormatRow("W01",0,0,0,1,2,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("W01",0,9,1,2,KnownColor.Black);
      BottomBorder("W01",1,9,1,2,15,KnownColor.Black);

    }
  }
}

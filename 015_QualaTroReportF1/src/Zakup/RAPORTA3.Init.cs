/*
 * Registers, in one Init override, the formatting entries of a report under row keys such as "x01"
 * or "p21", then the row-level settings for those keys. Each Rtf call adds one entry under a key.
 * The entry holds a token such as 37X or a braced numeric pattern, a font, an alignment, a boolean
 * flag and three colours. Calls with the same key build that key's entry list in order. After the
 * entry tables come margins, orientation and, for most keys, row formatting, top and bottom
 * borders, and a first-column separator setting. All arguments are literals, so nothing here
 * depends on report data.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.Zakup
{
public partial class RAPORTA3 : ReportBase
   {
   #region Init
   /// <summary>
   /// Init takes no input and reads no fields; it only calls Rtf, MarginesInit and the other layout
   /// members, so the layout set up here is the same on every run.
   /// </summary>
   public override void Init ()
      {
      #region Formats initialization data


      // Keys x00 to x04 each get three entries with the tokens 37X, 5X and 43X in that order, all
      // in CourierNew10 and DarkSlateGray; the numbers add up to 85. The five keys differ only in
      // alignment and in the boolean flag.
      Rtf("x00","37X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      Rtf("x00","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      Rtf("x00","43X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      // x01 left-aligns all three entries where x00 centres them; x01 is also the only x key given
      // a top border further down.
      Rtf("x01","37X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      Rtf("x01","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      Rtf("x01","43X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      // x02 and x03 both right-align the first entry and left-align the middle one, but differ in
      // the last: centred for x02, right-aligned for x03.
      Rtf("x02","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      Rtf("x02","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      Rtf("x02","43X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      Rtf("x03","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      Rtf("x03","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      Rtf("x03","43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      // x04 is the only x key whose three entries all pass false as the flag; its alignments are
      // right, centre, centre.
      Rtf("x04","37X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      Rtf("x04","5X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      Rtf("x04","43X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


      // p21 and p22 register identical twelve-entry lists in Arial8 and Navy, all left-aligned,
      // with tokens 5X, 2X, 9X, 27X, 19X, 9X, 3X, 9X, 12X, 4X, 11X and 12X, whose numbers sum to
      // 122. p00 to p03 also register twelve entries each and reuse most of these tokens at the
      // same positions.
      Rtf("p21","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p21","2X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p21","9X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p21","27X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p21","19X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p21","9X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p21","3X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p21","9X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p21","12X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p21","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p21","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p21","12X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      // p22 repeats p21 entry for entry; the two keys differ only in the first argument of their
      // FormatRow calls below.
      Rtf("p22","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p22","2X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p22","9X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p22","27X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p22","19X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p22","9X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p22","3X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p22","9X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p22","12X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p22","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p22","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      Rtf("p22","12X",Fonts.Arial8,Alignment.Left,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);


      // p00 is red and follows the p21 positions, except that its fourth and fifth entries are 30Z
      // and 26X instead of 27X and 19X, so its numbers add up to 132 rather than 122; its last
      // three entries are right-aligned.
      Rtf("p00","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p00","2X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      // Positions three, six, eight and ten, the 9X, 9X, 9X and 4X entries, take Alignment.None
      // here and in p01, p02 and p03 alike.
      Rtf("p00","9X",Fonts.Arial8,Alignment.None,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p00","30Z",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p00","26X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p00","9X",Fonts.Arial8,Alignment.None,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p00","3X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p00","9X",Fonts.Arial8,Alignment.None,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p00","12X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p00","4X",Fonts.Arial8,Alignment.None,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p00","12X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      // p01 is the black variant. At positions nine, eleven and twelve it takes a braced numeric
      // pattern in place of the 12X, 11X and 12X tokens that p21 has there.
      Rtf("p01","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      Rtf("p01","2X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      Rtf("p01","9X",Fonts.Arial8,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      Rtf("p01","27Z",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      Rtf("p01","19X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      Rtf("p01","9X",Fonts.Arial8,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      Rtf("p01","3X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      Rtf("p01","9X",Fonts.Arial8,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      // The braced pattern is split by semicolons into a positive form and a negative form with a
      // leading minus, both grouped and with two fixed decimals, followed by an empty third
      // section; p03 uses the same string.
      Rtf("p01","{# ### ### ##0.00;-# ### ### ##0.00;}",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      Rtf("p01","4X",Fonts.Arial8,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      Rtf("p01","{# ### ### ##0.00;-# ### ### ##0.00;}",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      Rtf("p01","{# ### ### ##0.00;-# ### ### ##0.00;}",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


      // p02 is blue and starts with a 40Z entry where the other p keys have 5X, then continues
      // with the p01 tokens from 2X onward; its first six entries pass false as the flag and the
      // remaining six pass true.
      Rtf("p02","40Z",Fonts.Arial8,Alignment.Center,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);


      Rtf("p02","2X",Fonts.Arial8,Alignment.Left,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);


      Rtf("p02","9X",Fonts.Arial8,Alignment.None,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);


      Rtf("p02","27Z",Fonts.Arial8,Alignment.Center,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);


      Rtf("p02","19X",Fonts.Arial8,Alignment.Center,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);


      Rtf("p02","9X",Fonts.Arial8,Alignment.None,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);


      Rtf("p02","3X",Fonts.Arial8,Alignment.Left,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);


      Rtf("p02","9X",Fonts.Arial8,Alignment.None,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);


      // The p02 patterns begin with "##" instead of "#", giving one more integer digit placeholder
      // than the p01 and p03 patterns.
      Rtf("p02","{## ### ### ##0.00;-## ### ### ##0.00;}",Fonts.Arial8,Alignment.Right,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);


      Rtf("p02","4X",Fonts.Arial8,Alignment.None,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);


      Rtf("p02","{## ### ### ##0.00;-## ### ### ##0.00;}",Fonts.Arial8,Alignment.Right,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);


      Rtf("p02","{## ### ### ##0.00;-## ### ### ##0.00;}",Fonts.Arial8,Alignment.Right,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);


      // p03 matches p01 entry for entry, numeric patterns included, but in red instead of black.
      Rtf("p03","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p03","2X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p03","9X",Fonts.Arial8,Alignment.None,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p03","27Z",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p03","19X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p03","9X",Fonts.Arial8,Alignment.None,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p03","3X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p03","9X",Fonts.Arial8,Alignment.None,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p03","{# ### ### ##0.00;-# ### ### ##0.00;}",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p03","4X",Fonts.Arial8,Alignment.None,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p03","{# ### ### ##0.00;-# ### ### ##0.00;}",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      Rtf("p03","{# ### ### ##0.00;-# ### ### ##0.00;}",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);


      // p07 and p08 are identical ten-entry lists in Arial9 and CadetBlue: a centred 24X entry,
      // then nine left-aligned 1X entries, of which only the first passes false as the flag.
      Rtf("p07","24X",Fonts.Arial9,Alignment.Center,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p07","1X",Fonts.Arial9,Alignment.Left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p07","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p07","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p07","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p07","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p07","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p07","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p07","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p07","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      // p08 repeats p07 exactly; the only later call for either key is SeparatorBeforeFirstColumn
      // with false, and neither gets FormatRow or borders.
      Rtf("p08","24X",Fonts.Arial9,Alignment.Center,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p08","1X",Fonts.Arial9,Alignment.Left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p08","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p08","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p08","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p08","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p08","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p08","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p08","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


      Rtf("p08","1X",Fonts.Arial9,Alignment.Left,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      #endregion Formats initialization data
      // Row-level settings follow; x00 and p00 are not named in any of them, and p07 and p08
      // appear only in the separator calls.
      MarginesInit(0,5,5,0);
      Orientacja(true);
      // SeparatorBeforeFirstColumn is set to false for four keys: x04 here and p02, p07 and p08
      // below.
      SeparatorBeforeFirstColumn ("x04",false);
      // x02 and x03 share the FormatRow arguments (0,0,5,0,0), while x01 and x04 pass nonzero
      // values in the first and last slots, 4 and 2 for x01, 1 and 2 for x04.
      FormatRow ("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      // Among the x keys only x01 and x04 get borders: x01 both top and bottom, x04 bottom only,
      // and both bottom borders pass the same 0,3,1,2,0.
      TopBorder ("x01",0,3,1,4,KnownColor.DarkSlateGray);
      BottomBorder ("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
      FormatRow ("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      FormatRow ("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      FormatRow ("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      BottomBorder ("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
      SeparatorBeforeFirstColumn ("p02",false);
      SeparatorBeforeFirstColumn ("p07",false);
      SeparatorBeforeFirstColumn ("p08",false);
      // For p01, p02 and p03 FormatRow passes CourierNew12 and Black, while their entries above
      // use Arial8 in black, blue and red; the row call and the entries carry their fonts and
      // colours independently.
      FormatRow ("p01",4,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      TopBorder ("p01",0,12,0,2,KnownColor.Black);
      BottomBorder ("p01",0,12,0,2,0,KnownColor.Black);
      FormatRow ("p02",4,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      // p02 borders start at 7 where every other p key passes 0, matching the fact that p02 alone
      // opens with a 40Z entry instead of 5X.
      TopBorder ("p02",7,12,0,2,KnownColor.Black);
      BottomBorder ("p02",7,12,0,2,0,KnownColor.Black);
      FormatRow ("p03",4,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      TopBorder ("p03",0,12,0,2,KnownColor.Black);
      BottomBorder ("p03",0,12,0,2,0,KnownColor.Black);
      // p21 and p22 get the same row settings apart from the first FormatRow argument, 1 for p21
      // and 2 for p22, and identical top and bottom borders follow.
      FormatRow ("p21",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      FormatRow ("p22",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      TopBorder ("p21",0,12,0,2,KnownColor.Black);
      BottomBorder ("p21",0,12,0,2,0,KnownColor.Black);
      TopBorder ("p22",0,12,0,2,KnownColor.Black);
      BottomBorder ("p22",0,12,0,2,0,KnownColor.Black);



      } // Init ()
   #endregion Init
   } // End of class RAPORTA3
} // End of namespace QualaTro.Report.F1.Zakup

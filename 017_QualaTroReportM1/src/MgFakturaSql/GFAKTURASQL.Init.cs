/*
 * Builds this report's layout tables in one pass, using only methods inherited from ReportBase, so
 * whatever state the calls build lives in the base class and not in this part of GFAKTURASQL. Init
 * first makes a long run of Rtf calls, each adding one entry under a short style key such as "p21"
 * or "d01", with a pattern string, a font, an alignment, a flag and three colours; the entries for
 * one key are always written back to back. It then calls MarginesInit and Skala once each. Finally
 * it tunes keys registered earlier with FormatRow, TopBorder, BottomBorder and
 * SeparatorBeforeFirstColumn.
 */
namespace QualaTro.Report.M1.MgFakturaSql
{
   using System.Drawing;
   using QualaTro.Algor;
   public partial class GFAKTURASQL : ReportBase
   {
      /// <summary>
      /// Overrides the ReportBase hook. It takes no input, reads no data and has no branches, so it
      /// makes exactly the same sequence of calls each time it runs. What a second run does to keys
      /// that already hold entries is decided inside ReportBase, not here. Every argument is a
      /// literal, so changing how one row style looks means editing the calls under its key both in
      /// the Rtf block and in the configuration block further down.
      /// </summary>
      public override void Init()
      {
      // "p20" gets thirteen entries, all Arial8, right-aligned and with the flag set. Every Rtf
      // call in this method passes KnownColor.Black, KnownColor.Black and KnownColor.White as its
      // last three arguments, so entries differ only in key, pattern string, font, alignment and
      // the boolean. The border calls for "p20" below pass 0 and 13, and each border call in this
      // method passes its key's entry count as its third argument. Keep the two in step when
      // adding or removing entries.
      this.Rtf("p20","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p20","28X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p20","13X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p20","13X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p20","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p20","8X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p20","10X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p20","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p20","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p20","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p20","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p20","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p20","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "p30" repeats the thirteen "p20" patterns one for one (2X, 28X, 13X, 13X, 3X, 8X, 10X, 3X,
      // 9X, 11X, 2X, 9X, 11X) with the same font and alignment. It differs only in the flag, which
      // is false for the first, second, third, fifth, sixth and eighth entries. "p30" is also
      // given SeparatorBeforeFirstColumn(false) below, while "p20" is not.
      this.Rtf("p30","2X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p30","28X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p30","13X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p30","13X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p30","3X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p30","8X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p30","10X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p30","3X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p30","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p30","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p30","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p30","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p30","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // From "p21" on, the p-keys use a second sequence: 2X, 28X, 12X, 12X, 4X, 8X, 11X, 3X, 10X,
      // 11X, 2X, 9X, 11X. Compared with "p20", the third and fourth entries drop from 13X to 12X,
      // and the fifth, seventh and ninth each gain one (3X to 4X, 10X to 11X, 9X to 10X). "p21"
      // centres its second and eighth entries and clears the flag on its fifth and eleventh. The
      // rest are right-aligned and flagged.
      this.Rtf("p21","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p21","28X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p21","12X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p21","12X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p21","4X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p21","8X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p21","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p21","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p21","10X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p21","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p21","2X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p21","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p21","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "p22" carries the same thirteen patterns as "p21", but every entry is right-aligned and
      // flagged true. The configuration below mainly separates "p21", "p22" and "p23" through
      // FormatRow arguments and borders: "p21" gets a top border, "p22" a bottom border and "p23"
      // neither.
      this.Rtf("p22","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p22","28X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p22","12X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p22","12X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p22","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p22","8X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p22","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p22","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p22","10X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p22","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p22","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p22","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p22","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "p23" matches "p22" in every Rtf argument. Its only difference in this method is its
      // FormatRow call, which passes all zeros where "p22" passes 1 as the first integer, and the
      // fact that it has no border call.
      this.Rtf("p23","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p23","28X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p23","12X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p23","12X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p23","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p23","8X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p23","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p23","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p23","10X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p23","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p23","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p23","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p23","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "p00" copies the "p22" entries exactly, and "P00" further down copies them again under an
      // upper-case key. Neither key appears in any FormatRow, border or separator call, so their
      // whole setup here is these Rtf entries.
      this.Rtf("p00","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p00","28X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p00","12X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p00","12X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p00","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p00","8X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p00","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p00","10X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p00","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p00","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "p11" switches to a mix of patterns. It starts with "##", then "30Y" and three X entries.
      // From the sixth entry on come numeric patterns made of #, 0, spaces and a point, except the
      // eleventh, which stays "2X". Every "p11" entry is flagged. The numeric entries and the
      // first are left-aligned, the eleventh is right-aligned, and the X and Y entries between are
      // centred.
      this.Rtf("p11","##",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p11","30Y",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p11","12X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p11","12X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p11","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The numeric patterns differ in what follows the point. "###### ##0.####" has four # after
      // it, "### ### ##0.00##" has two 0s then two #, and "## ### ### ##0.00" has exactly two 0s.
      // Entries at the same position in different keys do not always share a pattern, so compare
      // the exact strings before copying one key's entries to another.
      this.Rtf("p11","###### ##0.####",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p11","### ### ##0.00##",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p11","##.#",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p11","### ### ##0.00##",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p11","## ### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p11","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p11","## ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p11","## ### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "p12" keeps "28X" in the second slot, where "p11" has "30Y". It puts "8X" in the sixth
      // slot, where "p11" has a numeric pattern. Only its last entry is flagged. It is one of four
      // p-keys, with "p21", "p69" and "P69", whose eleventh entry "2X" carries a false flag.
      this.Rtf("p12","##",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p12","28X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p12","12X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p12","12X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p12","4X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p12","8X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p12","## ### ##0.00",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p12","##.#",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p12","### ### ##0.00",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p12","## ### ### ##0.00",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p12","2X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p12","## ### ##0.00",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p12","## ### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "p13" uses exactly the "p12" patterns and alignments and differs only in the flag, which
      // is false for the first seven entries and true from the eighth on. Below, "p13" also gets
      // FormatRow 4,0,0,2,0 and top and bottom borders that start at 8.
      this.Rtf("p13","##",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p13","28X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p13","12X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p13","12X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p13","4X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p13","8X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p13","## ### ##0.00",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p13","##.#",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p13","### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p13","## ### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p13","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p13","## ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p13","## ### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "p14" uses the same patterns as "p12" and "p13" but turns the flag on from the sixth
      // entry. It shares FormatRow 4,0,0,2,0 with "p13", and its top and bottom borders start at
      // 6.
      this.Rtf("p14","##",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p14","28X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p14","12X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p14","12X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p14","4X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p14","8X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p14","## ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p14","##.#",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p14","### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p14","## ### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p14","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p14","## ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p14","## ### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "p15" and "p16" put "### ## ##0.00" in the seventh slot, grouped differently from the "##
      // ### ##0.00" that "p12" to "p14" use there. In "p15" the flag is true on the seventh entry,
      // false on the eighth and true from the ninth on. Below, both keys get FormatRow 0,0,0,2,0
      // and only a bottom border.
      this.Rtf("p15","##",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p15","28X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p15","12X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p15","12X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p15","4X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p15","8X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p15","### ## ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p15","##.#",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p15","### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p15","## ### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p15","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p15","## ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p15","## ### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "p16" has the same patterns and alignments as "p15", but its flag stays false through the
      // eighth entry and is true only from the ninth on, so the seventh entry is unflagged here
      // and flagged in "p15".
      this.Rtf("p16","##",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p16","28X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p16","12X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p16","12X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p16","4X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p16","8X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p16","### ## ##0.00",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p16","##.#",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p16","### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p16","## ### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p16","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p16","## ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p16","## ### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "p69" and "P69" are the only keys that use Fonts.Arial8Italic. They have "28Y" in the
      // second slot and "3X" in the fifth, where the plain p-keys have "4X". Only their last entry
      // is flagged. They differ in one pattern: the seventh entry is "### ### ##0.00" for "p69"
      // and "### ### ##0.00##" for "P69".
      this.Rtf("p69","##",Fonts.Arial8Italic,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p69","28Y",Fonts.Arial8Italic,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p69","12X",Fonts.Arial8Italic,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p69","12X",Fonts.Arial8Italic,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p69","3X",Fonts.Arial8Italic,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p69","###### ##0.####",Fonts.Arial8Italic,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p69","### ### ##0.00",Fonts.Arial8Italic,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p69","##.#",Fonts.Arial8Italic,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p69","### ### ##0.00##",Fonts.Arial8Italic,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p69","## ### ### ##0.00",Fonts.Arial8Italic,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p69","2X",Fonts.Arial8Italic,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p69","## ### ##0.00",Fonts.Arial8Italic,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("p69","## ### ### ##0.00",Fonts.Arial8Italic,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "w11" and "w12" each get two centred, unflagged Arial8 entries: "2X", then one Y pattern
      // (38Y and 65Y). They have no border calls. Below, each gets a separator call and FormatRow
      // 0,0,0,2,0, the same numbers as "p20".
      this.Rtf("w11","2X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("w11","38Y",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("w12","2X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("w12","65Y",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "r00" and "R00" are passed as separate key strings with identical single entries (15X,
      // Arial8, centred, unflagged). Each is named again only in its own
      // SeparatorBeforeFirstColumn(false) call, so a change meant for both has to be made twice.
      this.Rtf("r00","15X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("R00","15X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P00","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P00","28X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P00","12X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P00","12X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P00","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P00","8X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P00","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P00","10X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P00","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P00","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "P11" repeats the thirteen "p11" entries argument for argument. Below, the two keys differ
      // only in FormatRow, where "P11" passes 0 instead of 1 as its first integer. Their top and
      // bottom border calls are identical.
      this.Rtf("P11","##",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P11","30Y",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P11","12X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P11","12X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P11","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P11","###### ##0.####",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P11","### ### ##0.00##",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P11","##.#",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P11","### ### ##0.00##",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P11","## ### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P11","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P11","## ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P11","## ### ### ##0.00",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P69","##",Fonts.Arial8Italic,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P69","28Y",Fonts.Arial8Italic,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P69","12X",Fonts.Arial8Italic,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P69","12X",Fonts.Arial8Italic,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P69","3X",Fonts.Arial8Italic,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P69","###### ##0.####",Fonts.Arial8Italic,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P69","### ### ##0.00##",Fonts.Arial8Italic,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P69","##.#",Fonts.Arial8Italic,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P69","### ### ##0.00##",Fonts.Arial8Italic,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P69","## ### ### ##0.00",Fonts.Arial8Italic,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P69","2X",Fonts.Arial8Italic,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P69","## ### ##0.00",Fonts.Arial8Italic,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("P69","## ### ### ##0.00",Fonts.Arial8Italic,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The a-keys hold six entries each in Arial9, led by "2X" or "##" and a wide 65X or 65Y
      // second entry. Their border calls below span 0 to 6. "a21" centres its second entry and
      // clears the flag on its third. "a00" right-aligns and flags all six.
      this.Rtf("a21","2X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a21","65X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a21","3X",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a21","8X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a21","11X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a21","12X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a00","2X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a00","65X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a00","3X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a00","8X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a00","11X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a00","12X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "a11" starts with "##", "65Y" and "3X", followed by three numeric patterns. None of its
      // entries is flagged. The first entry and the numeric entries are left-aligned and the other
      // two are centred. Below it gets FormatRow 2,0,0,2,0, and it is the only a-key whose
      // BottomBorder passes 15 as its sixth argument.
      this.Rtf("a11","##",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a11","65Y",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a11","3X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a11","### ### ##0.####",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a11","### ### ##0.00##",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a11","##### ### ##0.00",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "a12" and "a13" share the same six patterns ("##", "65X", "3X", "8X", then two numeric
      // ones) and the same alignments. "a13" flags its last two entries, while "a12" flags none.
      // Below, "a13" gets top and bottom borders that start at 5, and "a12" gets only a bottom
      // border from 0.
      this.Rtf("a12","##",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a12","65X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a12","3X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a12","8X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a12","### ### ##0.00",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a12","##### ### ##0.00",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a13","##",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a13","65X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a13","3X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a13","8X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a13","### ### ##0.00",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("a13","##### ### ##0.00",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The d-keys use Fonts.CourierNew10 and hold eight entries each: 3X, 6X, 24X, two 2X slots,
      // 17X, then two closing slots of 15X or "######### ##0.00". "d21" and "d00" are identical,
      // right-aligned and flagged throughout. Only "d21" is configured below, with FormatRow
      // 4,0,0,1,0 and borders over 0 to 8.
      this.Rtf("d21","3X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d21","6X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d21","24X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d21","2X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d21","2X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d21","17X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d21","15X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d21","15X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d00","3X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d00","6X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d00","24X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d00","2X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d00","2X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d00","17X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d00","15X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d00","15X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "d01" keeps the flag on all eight entries. It centres the first, third and sixth,
      // left-aligns the second and both numeric entries, and right-aligns the fourth and fifth. It
      // is the only key using the "LL" pattern, in the fourth slot where the other d-keys have
      // "2X". Its FormatRow below passes all zeros.
      this.Rtf("d01","3X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d01","6X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d01","24X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d01","LL",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d01","2X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d01","17X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d01","######### ##0.00",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d01","######### ##0.00",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "d11" and "d31" repeat the "d01" alignments and patterns, with "2X" back in the fourth
      // slot and every flag false. They are the only d-keys given
      // SeparatorBeforeFirstColumn(false). "d31" also gets FormatRow 1,0,0,1,0 and top and bottom
      // borders, while "d11" gets neither.
      this.Rtf("d11","3X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d11","6X",Fonts.CourierNew10,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d11","24X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d11","2X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d11","2X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d11","17X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d11","######### ##0.00",Fonts.CourierNew10,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d11","######### ##0.00",Fonts.CourierNew10,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d31","3X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d31","6X",Fonts.CourierNew10,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d31","24X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d31","2X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d31","2X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d31","17X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d31","######### ##0.00",Fonts.CourierNew10,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("d31","######### ##0.00",Fonts.CourierNew10,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The n-, k-, j- and h-keys use Verdana fonts. "n00" has three Verdana9 entries, 11X, 50X
      // and 27X, with only the first unflagged. "n00" gets no configuration below, while "n01" to
      // "n07" each receive a FormatRow with Fonts.CourierNew11.
      this.Rtf("n00","11X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n00","50X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n00","27X",Fonts.Verdana9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "n01" to "n07" each hold three entries, with a flagged, bold 45X middle entry. The first
      // entry is an unflagged 11X in plain Verdana9 for "n01" to "n04" and an unflagged 10X in
      // Verdana9Bold for "n05" to "n07". Below, "n01" and "n05" get FormatRow 2,0,0,2,0 and a top
      // border, and "n02" gets a bottom border.
      this.Rtf("n01","11X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n01","45X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n01","24X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n02","11X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n02","45X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n02","24X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n03","11X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n03","45X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n03","24X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n04","11X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n04","45X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "n04" is the only n-key that uses Fonts.Verdana8 and "27X" for its third entry. "n01" to
      // "n03" and "n05" to "n07" use a bold "24X" there.
      this.Rtf("n04","27X",Fonts.Verdana8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n05","10X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n05","45X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n05","24X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n06","10X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n06","45X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n06","24X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n07","10X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n07","45X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("n07","24X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The k-keys mirror the n-keys one for one in fonts, alignments and flags, but their middle
      // entries are narrower. They use 44X for "k01" to "k04" and 43X for "k05" to "k07", against
      // 45X in the n-keys. "k04" ends in a Verdana8 "24X" where "n04" has "27X". "k00" matches
      // "n00" exactly.
      this.Rtf("k00","11X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k00","50X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k00","27X",Fonts.Verdana9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k01","11X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k01","44X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k01","24X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k02","11X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k02","44X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k02","24X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k03","11X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k03","44X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k03","24X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k04","11X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k04","44X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k04","24X",Fonts.Verdana8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k05","10X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k05","43X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k05","24X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k06","10X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k06","43X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k06","24X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k07","10X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k07","43X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("k07","24X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // Each j-key ends with a flagged "1X" entry in Verdana9 with Alignment.None, which gives
      // four entries per key. The j border calls below span 0 to 4 to match. "j00" opens with a
      // flagged 46X, then an unflagged 8X and 32X, and it gets no configuration below.
      this.Rtf("j00","46X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j00","8X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j00","32X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j00","1X",Fonts.Verdana9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "j01" to "j07" put three unflagged, centred entries before the "1X". The first is 11X in
      // Verdana9 or 10X in Verdana9Bold, split as in the n-keys. Then come a bold 40X and a bold
      // 26X. "j04" uses a Verdana8 30X as its third entry instead.
      this.Rtf("j01","11X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j01","40X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j01","26X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j01","1X",Fonts.Verdana9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j02","11X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j02","40X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j02","26X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j02","1X",Fonts.Verdana9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j03","11X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j03","40X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j03","26X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j03","1X",Fonts.Verdana9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j04","11X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j04","40X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j04","30X",Fonts.Verdana8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j04","1X",Fonts.Verdana9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j05","10X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j05","40X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j05","26X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j05","1X",Fonts.Verdana9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j06","10X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j06","40X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j06","26X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j06","1X",Fonts.Verdana9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j07","10X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The middle entry of "j07" uses Fonts.Verdana4Bold, where the middle entries of "j01" to
      // "j06" use Fonts.Verdana9Bold.
      this.Rtf("j07","40X",Fonts.Verdana4Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j07","26X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("j07","1X",Fonts.Verdana9,Alignment.None,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The h-keys hold two entries each. "h00" to "h03" and "h07" use two centred, flagged
      // Verdana9 44X entries. "h04" narrows both to 39X in bold, and "h05" keeps 44X but clears
      // both flags. "h06" uses Verdana7 with a 52X first entry. The h border calls below span 0 to
      // 2.
      this.Rtf("h00","44X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h00","44X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h01","44X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h01","44X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h02","44X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h02","44X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h03","44X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h03","44X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h04","39X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h04","39X",Fonts.Verdana9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h05","44X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h05","44X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h06","52X",Fonts.Verdana7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h06","44X",Fonts.Verdana7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h07","44X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("h07","44X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The b-keys combine an Arial9 13X first entry with three Verdana entries, and all twelve b
      // entries are centred and unflagged. "b01" ends with a bold "27Y". "b02" holds the only Z
      // pattern in the method, a bold "31Z", followed by "22X" and a bold "28X".
      this.Rtf("b00","13X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("b00","36X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("b00","20X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("b00","28X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("b01","13X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("b01","36X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("b01","20X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("b01","27Y",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("b02","13X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("b02","31Z",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("b02","22X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("b02","28X",Fonts.Verdana9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "m01" and the ten t-keys each have a single unflagged entry. "m01" is a right-aligned 90X
      // in Fonts.Verdana8_5, and "t01" to "t10" are each a centred 84X in Fonts.Arial10. Below,
      // each of them receives only SeparatorBeforeFirstColumn(false).
      this.Rtf("m01","90X",Fonts.Verdana8_5,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("t01","84X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("t02","84X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("t03","84X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("t04","84X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("t05","84X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("t06","84X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("t07","84X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("t08","84X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("t09","84X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("t10","84X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The v-keys also have single entries, in several fonts and alignments. "v01" is one of
      // three entries in this method passed Alignment.Default; the other two are the last two
      // entries of "e01". Below, "v01", "v02" and "v04" get a FormatRow whose third integer is not
      // zero. "f01" is the only other key whose FormatRow does that.
      this.Rtf("v01","27X",Fonts.Tahoma10Bold,Alignment.Default,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("v02","45X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("v03","31X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("v04","45X",Fonts.Tahoma10Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "f00" and "f01" are identical pairs: a left-aligned 19X and a centred 12X, both in Arial9
      // and both unflagged. Only "f01" gets a FormatRow below, passing 130 as its third integer.
      this.Rtf("f00","19X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("f00","12X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("f01","19X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("f01","12X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "e01" uses Fonts.Arial10 for all four entries. It justifies the first two (16X, 23X) and
      // leaves the last two 23X entries at Alignment.Default. Its FormatRow below is the only one
      // in the method that passes Fonts.Arial10 rather than a Courier New font.
      this.Rtf("e01","16X",Fonts.Arial10,Alignment.Justify,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("e01","23X",Fonts.Arial10,Alignment.Justify,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("e01","23X",Fonts.Arial10,Alignment.Default,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("e01","23X",Fonts.Arial10,Alignment.Default,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "e02" pairs a bold Arial10 30X entry with the longest numeric pattern in the method, "###
      // ### ### ##0.00". That pattern uses Fonts.Verdana11Bold, which appears nowhere else, and
      // both entries are centred.
      this.Rtf("e02","30X",Fonts.Arial10Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("e02","### ### ### ##0.00",Fonts.Verdana11Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "e03" is a 12X and 75Y pair in Arial8. "u04" holds four right-aligned Arial8 X entries:
      // 8X, 37X, 17X and 47X. Below, "e03" and "u04" are named only in separator calls.
      this.Rtf("e03","12X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("e03","75Y",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("u04","8X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("u04","37X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("u04","17X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("u04","47X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // "e05" combines a 13Y Arial9 entry with 10X and 52Y entries in Fonts.Tahoma10Bold, all
      // centred and unflagged. Tahoma10Bold is otherwise used only by "v01" and "v04".
      this.Rtf("e05","13Y",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("e05","10X",Fonts.Tahoma10Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("e05","52Y",Fonts.Tahoma10Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The g-keys hold four unflagged entries each. "g00" is plain Arial10 throughout. "g01" to
      // "g04" use Fonts.Arial9Underline for the first and third entries, at 6X and 11X, where
      // "g00" has 6X and 10X.
      this.Rtf("g00","6X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g00","22X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g00","10X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g00","50X",Fonts.Arial10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // Among "g01" to "g04", the second entry is regular Arial8 in "g01" and "g03" and
      // Fonts.Arial8Bold in "g02" and "g04". The last entry is regular Arial9 in "g01" and "g03"
      // and Arial9Bold 44Y in "g02" and "g04". "g02" and "g03" right-align their last entry, while
      // "g01" and "g04" centre it.
      this.Rtf("g01","6X",Fonts.Arial9Underline,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g01","22X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g01","11X",Fonts.Arial9Underline,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g01","50Y",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g02","6X",Fonts.Arial9Underline,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g02","22Y",Fonts.Arial8Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g02","11X",Fonts.Arial9Underline,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g02","44Y",Fonts.Arial9Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g03","6X",Fonts.Arial9Underline,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g03","22Y",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g03","11X",Fonts.Arial9Underline,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g03","50X",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g04","6X",Fonts.Arial9Underline,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g04","22Y",Fonts.Arial8Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g04","11X",Fonts.Arial9Underline,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      this.Rtf("g04","44Y",Fonts.Arial9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // End Rtf commands

      this.MarginesInit(0,5,2,2);
      // After the Rtf block the method calls MarginesInit(0,5,2,2) and this Skala(100,95) once
      // each, then moves on to per-key configuration. Every key the calls below name has Rtf
      // entries above. A key that appeared only below would have no entries registered in this
      // method.
      this.Skala(100,95);
      // Five of the thirteen-entry p-keys ("p30" and "p13" to "p16") get
      // SeparatorBeforeFirstColumn here, along with "w11", "w12", "r00" and "R00". Every call to
      // it in this method passes false. The other p-keys ("p20" to "p23", "p00", "P00", "p11",
      // "P11", "p12", "p69", "P69") are never passed to it.
      this.SeparatorBeforeFirstColumn("p30",false);
      this.SeparatorBeforeFirstColumn("p13",false);
      this.SeparatorBeforeFirstColumn("p14",false);
      this.SeparatorBeforeFirstColumn("p15",false);
      this.SeparatorBeforeFirstColumn("p16",false);
      this.SeparatorBeforeFirstColumn("w11",false);
      this.SeparatorBeforeFirstColumn("w12",false);
      this.SeparatorBeforeFirstColumn("r00",false);
      this.SeparatorBeforeFirstColumn("R00",false);
      // FormatRow takes a key, five integers, a font and a colour. Each call passes
      // KnownColor.Black, and the p- and w-keys use Fonts.CourierNew12. In this group only the
      // first and fourth integers vary. The first is 0, 1, 2 or 4, with "p13" and "p14" at 4. The
      // fourth runs from 0 to 3, and "p21" is the only key at 3. "p00" and "P00" have no FormatRow
      // call.
      this.FormatRow("p21",2,0,0,3,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("p22",1,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("p23",0,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("p11",1,0,0,2,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("P11",0,0,0,2,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("p12",1,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("p13",4,0,0,2,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("p14",4,0,0,2,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("p15",0,0,0,2,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("p16",0,0,0,2,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("p20",0,0,0,2,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("p30",2,0,0,2,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("p69",1,0,0,1,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("P69",0,0,0,1,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("w11",0,0,0,2,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("w12",0,0,0,2,0,Fonts.CourierNew12,KnownColor.Black);
      // Each border call passes its key's entry count as the third argument, which is 13 for every
      // p-key. The fourth argument is 1 here. The fifth is 3 only for the "p21" top and "p22"
      // bottom pair, 2 for "p12" to "p14", "p20" and "p30", and 1 for "p11", "P11", "p15", "p16",
      // "p69" and "P69".
      this.TopBorder("p21",0,13,1,3,KnownColor.Black);
      this.BottomBorder("p22",0,13,1,3,0,KnownColor.Black);
      this.TopBorder("p11",0,13,1,1,KnownColor.Black);
      this.BottomBorder("p11",0,13,1,1,0,KnownColor.Black);
      this.TopBorder("P11",0,13,1,1,KnownColor.Black);
      this.BottomBorder("P11",0,13,1,1,0,KnownColor.Black);
      this.BottomBorder("p12",0,13,1,2,0,KnownColor.Black);
      // "p13" and "p14" are the only p-keys whose top borders start after 0, at 8 and 6. "p15" and
      // "p16" have only a bottom border, which also starts at 6. Each of these starting values
      // lies inside the 0 to 13 span given by the third argument.
      this.TopBorder("p13",8,13,1,2,KnownColor.Black);
      this.BottomBorder("p13",8,13,1,2,0,KnownColor.Black);
      this.TopBorder("p14",6,13,1,2,KnownColor.Black);
      this.BottomBorder("p14",6,13,1,2,0,KnownColor.Black);
      // BottomBorder takes one more integer than TopBorder, and most calls pass 0 for it. It is 15
      // only for "p15", "p16", "p20" and, further down, "a11".
      this.BottomBorder("p15",6,13,1,1,15,KnownColor.Black);
      this.BottomBorder("p16",6,13,1,1,15,KnownColor.Black);
      this.TopBorder("p20",0,13,1,2,KnownColor.Black);
      this.BottomBorder("p20",0,13,1,2,15,KnownColor.Black);
      this.TopBorder("p30",0,13,1,2,KnownColor.Black);
      this.BottomBorder("p30",0,13,1,2,0,KnownColor.Black);
      this.TopBorder("p69",0,13,1,1,KnownColor.Black);
      this.BottomBorder("p69",0,13,1,1,0,KnownColor.Black);
      this.TopBorder("P69",0,13,1,1,KnownColor.Black);
      this.BottomBorder("P69",0,13,1,1,0,KnownColor.Black);
      // The a-keys follow the p-key scheme with 6 in place of 13. "a00" gets only a separator
      // call, and "a21" gets only FormatRow and borders. "a11" to "a13" get all three. "a21" and
      // "a13" share FormatRow 4,0,0,3,0, and "a13" starts both of its borders at 5.
      this.SeparatorBeforeFirstColumn("a00",false);
      this.SeparatorBeforeFirstColumn("a11",false);
      this.SeparatorBeforeFirstColumn("a12",false);
      this.SeparatorBeforeFirstColumn("a13",false);
      this.FormatRow("a21",4,0,0,3,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("a11",2,0,0,2,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("a12",1,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("a13",4,0,0,3,0,Fonts.CourierNew12,KnownColor.Black);
      this.TopBorder("a21",0,6,1,3,KnownColor.Black);
      this.BottomBorder("a21",0,6,1,3,0,KnownColor.Black);
      this.TopBorder("a11",0,6,1,1,KnownColor.Black);
      this.BottomBorder("a11",0,6,1,1,15,KnownColor.Black);
      this.BottomBorder("a12",0,6,1,3,0,KnownColor.Black);
      this.TopBorder("a13",5,6,1,3,KnownColor.Black);
      this.BottomBorder("a13",5,6,1,3,0,KnownColor.Black);
      // Only "d11" and "d31" get separator calls, and "d11" gets nothing else. "d21", "d01" and
      // "d31" each receive a FormatRow plus top and bottom borders over 0 to 8 with a fifth
      // argument of 1. "d00" is not configured in this method.
      this.SeparatorBeforeFirstColumn("d11",false);
      this.SeparatorBeforeFirstColumn("d31",false);
      this.FormatRow("d21",4,0,0,1,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("d01",0,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
      this.FormatRow("d31",1,0,0,1,0,Fonts.CourierNew12,KnownColor.Black);
      this.TopBorder("d21",0,8,1,1,KnownColor.Black);
      this.BottomBorder("d21",0,8,1,1,0,KnownColor.Black);
      this.TopBorder("d01",0,8,1,1,KnownColor.Black);
      this.BottomBorder("d01",0,8,1,1,0,KnownColor.Black);
      this.TopBorder("d31",0,8,1,1,KnownColor.Black);
      this.BottomBorder("d31",0,8,1,1,0,KnownColor.Black);
      // The n-keys use Fonts.CourierNew11. "n01" and "n05" share FormatRow 2,0,0,2,0. "n02" passes
      // 1 first and 2 as its fifth integer, as "k02" and "j02" do below. The other n-keys pass
      // zeros. Top borders go on "n01" and "n05" and a bottom border on "n02", each over 0 to 3.
      this.FormatRow("n01",2,0,0,2,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("n02",1,0,0,0,2,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("n03",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("n04",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("n05",2,0,0,2,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("n06",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("n07",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.TopBorder("n01",0,3,1,2,KnownColor.Black);
      this.BottomBorder("n02",0,3,1,2,0,KnownColor.Black);
      this.TopBorder("n05",0,3,1,2,KnownColor.Black);
      // The k-keys receive exactly the same FormatRow and border arguments as the matching n-keys,
      // including the top borders on "k01" and "k05" and the bottom border on "k02". Only the key
      // strings differ.
      this.FormatRow("k01",2,0,0,2,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("k02",1,0,0,0,2,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("k03",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("k04",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("k05",2,0,0,2,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("k06",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("k07",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.TopBorder("k01",0,3,1,2,KnownColor.Black);
      this.BottomBorder("k02",0,3,1,2,0,KnownColor.Black);
      this.TopBorder("k05",0,3,1,2,KnownColor.Black);
      // The j-keys follow the n and k pattern, except that "j05" passes 0 rather than 2 as its
      // first FormatRow integer. Their borders span 0 to 4, matching the four j entries.
      this.FormatRow("j01",2,0,0,2,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("j02",1,0,0,0,2,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("j03",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("j04",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("j05",0,0,0,2,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("j06",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("j07",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.TopBorder("j01",0,4,1,2,KnownColor.Black);
      this.BottomBorder("j02",0,4,1,2,0,KnownColor.Black);
      this.TopBorder("j05",0,4,1,2,KnownColor.Black);
      // "h05" is the only h-key with a separator call. "h01", "h02" and "h07" pass 1 as their
      // fourth and fifth FormatRow integers, and "h01" and "h02" also lead with 2 and 1. "h00" has
      // no FormatRow.
      this.SeparatorBeforeFirstColumn("h05",false);
      this.FormatRow("h01",2,0,0,1,1,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("h02",1,0,0,1,1,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("h03",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("h04",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("h05",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("h06",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
      this.FormatRow("h07",0,0,0,1,1,Fonts.CourierNew11,KnownColor.Black);
      // These two are the only border calls in the method whose fourth argument is 2 rather than
      // 1. Their 0 to 2 span matches the two h entries.
      this.TopBorder("h01",0,2,2,1,KnownColor.Black);
      this.BottomBorder("h02",0,2,2,1,0,KnownColor.Black);
      // The b-, m- and t-keys receive only SeparatorBeforeFirstColumn(false) in this block. Their
      // setup in this method is therefore their Rtf entries plus this call.
      this.SeparatorBeforeFirstColumn("b00",false);
      this.SeparatorBeforeFirstColumn("b01",false);
      this.SeparatorBeforeFirstColumn("b02",false);
      this.SeparatorBeforeFirstColumn("m01",false);
      this.SeparatorBeforeFirstColumn("t01",false);
      this.SeparatorBeforeFirstColumn("t02",false);
      this.SeparatorBeforeFirstColumn("t03",false);
      this.SeparatorBeforeFirstColumn("t04",false);
      this.SeparatorBeforeFirstColumn("t05",false);
      this.SeparatorBeforeFirstColumn("t06",false);
      this.SeparatorBeforeFirstColumn("t07",false);
      this.SeparatorBeforeFirstColumn("t08",false);
      this.SeparatorBeforeFirstColumn("t09",false);
      this.SeparatorBeforeFirstColumn("t10",false);
      this.SeparatorBeforeFirstColumn("v01",false);
      // "v01" and "v04" get identical FormatRow arguments, 1,0,76,0,2. "v02" gets 0,0,50,0,2, and
      // "v03" has no FormatRow. Each configured v-key has its separator call placed just before
      // its FormatRow.
      this.FormatRow("v01",1,0,76,0,2,Fonts.CourierNew12,KnownColor.Black);
      this.SeparatorBeforeFirstColumn("v02",false);
      this.FormatRow("v02",0,0,50,0,2,Fonts.CourierNew12,KnownColor.Black);
      this.SeparatorBeforeFirstColumn("v03",false);
      this.SeparatorBeforeFirstColumn("v04",false);
      this.FormatRow("v04",1,0,76,0,2,Fonts.CourierNew12,KnownColor.Black);
      this.SeparatorBeforeFirstColumn("f00",false);
      this.SeparatorBeforeFirstColumn("f01",false);
      // At 130, the third integer of "f01" is the largest value passed in that position by any
      // FormatRow in the method. "f00" gets only its separator call.
      this.FormatRow("f01",0,0,130,0,0,Fonts.CourierNew12,KnownColor.Black);
      this.SeparatorBeforeFirstColumn("e01",false);
      // This is the only FormatRow for the e-, u- and g-keys. "e02", "e03", "u04", "e05" and "g00"
      // to "g04" receive only the separator calls that close the method.
      this.FormatRow("e01",1,0,0,0,2,Fonts.Arial10,KnownColor.Black);
      this.SeparatorBeforeFirstColumn("e02",false);
      this.SeparatorBeforeFirstColumn("e03",false);
      this.SeparatorBeforeFirstColumn("u04",false);
      this.SeparatorBeforeFirstColumn("e05",false);
      this.SeparatorBeforeFirstColumn("g00",false);
      this.SeparatorBeforeFirstColumn("g01",false);
      this.SeparatorBeforeFirstColumn("g02",false);
      this.SeparatorBeforeFirstColumn("g03",false);
      this.SeparatorBeforeFirstColumn("g04",false);
      }
   }
}

/*
 * Init sets up the report's layout through inherited ReportBase calls, grouped by row keys of two
 * families: p keys with five entries each and m keys with seven. Consecutive Rtf calls give each
 * key its entries, each with a width or number pattern, a font, an alignment, a flag and three
 * colors. After all entries, two key-less calls follow. Then come the row-level options for p21,
 * p22, p01, p02 and their m counterparts: a first-column separator switch, FormatRow values, and
 * top and bottom borders. The p00 and m00 keys receive only Rtf entries here.
 */
using System.Drawing;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
  public partial class BPRR06KSPECDRUK4EN : ReportBase
  { public override void Init()
        {
            // The p21 block has five entries, all Tahoma10, centered, black on white. The widths
            // 6X, 43X, 12X, 14X and 14X recur for p22 and p00, and 6X and 43X also open p01.
            this.Rtf("p21", "6X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "12X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "14X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Only the last p21 entry passes true for the flag. p22 repeats that pattern, while
            // every p00 entry passes true.
            this.Rtf("p21", "14X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "6X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "12X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 differs from p21 and p22 by right-aligning its first two entries and by setting
            // the flag on all five.
            this.Rtf("p00", "6X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "12X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "14X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "14X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 keeps the 6X and 43X widths of the keys above. It switches its last three
            // entries to a numeric pattern ending in 0.00, set in Tahoma9 and left-aligned.
            this.Rtf("p01", "6X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 mirrors p01 with bold fonts from the second entry on, and uses a 38X second
            // entry where p01 uses 43X.
            this.Rtf("p02", "38X", Fonts.Tahoma10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m21 and m22 each define seven centered Tahoma9 entries with widths 4X, 17X, 32X,
            // 10X, 10X, 13X and 13X. As with p21, only the last entry passes true for the flag.
            this.Rtf("m21", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "17X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "32X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "10X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "10X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "13X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "17X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "32X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "10X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "10X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "13X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m00 is the only key that passes Red for its first two color arguments. Its first
            // three entries are right-aligned, and all seven set the flag.
            this.Rtf("m00", "4X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("m00", "17X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("m00", "32X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("m00", "10X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("m00", "10X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("m00", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("m00", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // m01 has four text widths with mixed alignments, followed by three numeric entries
            // that use the same pattern and font as p01.
            this.Rtf("m01", "4X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "17X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "33X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "10X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m02 is the bold counterpart of m01 from its third entry on, and right-aligns its
            // second entry where m01 centers it.
            this.Rtf("m02", "4X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "17X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "32X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "10X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These two calls come after every Rtf call and before any row-level setting. Neither
            // of them takes a row key.
            this.Rozmiar(0, 0);
            this.Skala(100, 100);
            // The separator switch is set to false only for p01, p02, m01 and m02. The 21, 22 and
            // 00 keys get no such call here.
            this.SeparatorBeforeFirstColumn("p01", false);
            this.SeparatorBeforeFirstColumn("p02", false);
            this.SeparatorBeforeFirstColumn("m01", false);
            this.SeparatorBeforeFirstColumn("m02", false);
            // FormatRow takes one integer that varies by key: 2 for p21 and p02, 1 for p22, and 0
            // for p01. The other numbers, CourierNew12 and black are the same for all four keys.
            this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Each p border call passes 5 as its second argument, which equals the number of Rtf
            // entries every p key has. BottomBorder takes one more argument than TopBorder, and it
            // is 0 in every call.
            this.TopBorder("p21", 0, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("p21", 0, 5, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p22", 0, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("p22", 0, 5, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p01", 0, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("p01", 0, 5, 1, 2, 0, KnownColor.Black);
            // p02 is the only p key whose top border starts with 2 instead of 0. Its bottom border
            // matches the other keys.
            this.TopBorder("p02", 2, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 5, 1, 2, 0, KnownColor.Black);
            // The m keys get the same leading FormatRow values as their p counterparts, in the
            // same order: 2, 1, 0, 2.
            this.FormatRow("m21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("m22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("m01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("m02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // For the m keys the count argument is 7, which matches the seven Rtf entries each m
            // key has.
            this.TopBorder("m21", 0, 7, 1, 2, KnownColor.Black);
            this.BottomBorder("m21", 0, 7, 1, 2, 0, KnownColor.Black);
            this.TopBorder("m22", 0, 7, 1, 2, KnownColor.Black);
            this.BottomBorder("m22", 0, 7, 1, 2, 0, KnownColor.Black);
            this.TopBorder("m01", 0, 7, 1, 2, KnownColor.Black);
            this.BottomBorder("m01", 0, 7, 1, 2, 0, KnownColor.Black);
            // m02's top border starts with 3, where p02 uses 2 and every other key uses 0.
            this.TopBorder("m02", 3, 7, 1, 2, KnownColor.Black);
            this.BottomBorder("m02", 0, 7, 1, 2, 0, KnownColor.Black);
        }
  }
}

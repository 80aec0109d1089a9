/*
 * Configures the layout of the BPRR06KSPECDRUK4 report in the overridden Init, using inherited
 * ReportBase calls with literal arguments only. Every row code first receives a run of column
 * entries, each giving a format code, font, alignment, a boolean flag and three colours, and then
 * row-level separator, spacing and border settings. There are two families of codes: a p-group
 * whose codes each get five entries and an m-group whose codes each get seven. The later
 * SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder calls name the same code
 * strings, so renaming a code means changing it in every call that uses it.
 */
#pragma warning disable 109


#pragma warning restore 109

using QualaTro.Algor;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;


namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK4 : ReportBase
        {
        



        /// <summary>
        /// Takes no parameters and reads no fields, so the layout is fixed by these literals and is
        /// the same for every run of the report.
        /// </summary>
        public override void Init()
        {
            // p21 and p22 get the same five centred Tahoma10 entries in black on white (6X, 43X,
            // 13X, 14X, 14X). In each of them only the fifth entry passes true for the boolean
            // argument.
            this.Rtf("p21", "6X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "43X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "13X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "14X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "14X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "6X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "43X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "13X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P00 and p00 get identical entries. All of them pass true for the boolean and use red
            // for the two colour arguments that are black in the other codes. The first two
            // entries are left-aligned and the other three are centred.
            this.Rtf("P00", "6X", Fonts.Tahoma10, Alignment.Left|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "43X", Fonts.Tahoma10, Alignment.Left|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "13X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "14X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "14X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "6X", Fonts.Tahoma10, Alignment.Left|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "43X", Fonts.Tahoma10, Alignment.Left|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "13X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "14X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "14X", Fonts.Tahoma10, Alignment.Center|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 and P01 use the same format codes and alignment but differ in font. The three
            // numeric entries of p01 use Tahoma9, while those of P01 use Tahoma10. The second
            // entry uses 43Y, where the heading codes use 43X.
            this.Rtf("p01", "6X", Fonts.Tahoma10, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "43Y", Fonts.Tahoma10, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "6X", Fonts.Tahoma10, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "43Y", Fonts.Tahoma10, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "# ### ##0.00", Fonts.Tahoma10, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "# ### ##0.00", Fonts.Tahoma10, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "# ### ##0.00", Fonts.Tahoma10, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 makes its second to fifth entries bold, and its second entry uses 38X where the
            // other p-codes use 43X or 43Y. The first entry stays plain Tahoma10 and
            // right-aligned.
            this.Rtf("p02", "6X", Fonts.Tahoma10, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "38X", Fonts.Tahoma10Bold, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m21 and m22 follow the p21/p22 pattern with seven centred Tahoma9 entries (4X, 15X,
            // 33X, 9X, 12X, 13X, 13X). Only the last entry of each passes true.
            this.Rtf("m21", "4X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "15X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "33X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "9X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "12X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "13X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "13X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "4X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "15X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "33X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "9X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "12X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "13X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "13X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m00 is styled like P00/p00, in red with the boolean true on every entry. Its first
            // three entries are left-aligned and the remaining four are centred.
            this.Rtf("m00", "4X", Fonts.Tahoma9, Alignment.Left|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("m00", "15X", Fonts.Tahoma9, Alignment.Left|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("m00", "33X", Fonts.Tahoma9, Alignment.Left|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("m00", "9X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("m00", "12X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("m00", "13X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("m00", "13X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // m01, m02 and m03 each end with three numeric patterns with two decimals, at the
            // positions where the heading codes have 12X, 13X and 13X. The second and third
            // entries align centre/left for m01, left/right for m02 and centre/left for m03.
            this.Rtf("m01", "4X", Fonts.Tahoma9, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "15X", Fonts.Tahoma9, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "33X", Fonts.Tahoma9, Alignment.Left|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "9X", Fonts.Tahoma9, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m02 uses Tahoma9Bold from its third entry onward, while its first two entries stay
            // in plain Tahoma9.
            this.Rtf("m02", "4X", Fonts.Tahoma9, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "15X", Fonts.Tahoma9, Alignment.Left|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "33X", Fonts.Tahoma9Bold, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "9X", Fonts.Tahoma9Bold, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m03 matches m01 entry for entry except for the second one, which uses
            // Tahoma9BoldUnderline.
            this.Rtf("m03", "4X", Fonts.Tahoma9, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m03", "15X", Fonts.Tahoma9BoldUnderline, Alignment.Center|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m03", "33X", Fonts.Tahoma9, Alignment.Left|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m03", "9X", Fonts.Tahoma9, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m03", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m03", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m03", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right|Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These two calls take only literals, (0, 0) and (100, 100). They sit between the
            // column registrations and the row-level settings that follow.
            this.Rozmiar(0, 0);
            this.Skala(100, 100);
            // Separator settings are set only for the data and total codes (p01, P01, p02, m01,
            // m02, m03), each with false. The heading and red codes (p21, p22, P00, p00, m21, m22,
            // m00) get no call here.
            this.SeparatorBeforeFirstColumn("p01", false);
            this.SeparatorBeforeFirstColumn("P01", false);
            this.SeparatorBeforeFirstColumn("p02", false);
            this.SeparatorBeforeFirstColumn("m01", false);
            this.SeparatorBeforeFirstColumn("m02", false);
            this.SeparatorBeforeFirstColumn("m03", false);
            // FormatRow is called for p21, p22, p01, P01 and p02, but not for P00 or p00. Its
            // second argument is 2 for p21 and p02, 1 for p22 and 0 for p01 and P01. All the other
            // arguments are identical across these calls.
            this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Each p-code gets a TopBorder and a BottomBorder with 5 as the second argument, which
            // equals the five entries registered per p-code above. Only p02's TopBorder passes 2
            // instead of 0 as its first argument.
            this.TopBorder("p21", 0, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("p21", 0, 5, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p22", 0, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("p22", 0, 5, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p01", 0, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("p01", 0, 5, 1, 2, 0, KnownColor.Black);
            this.TopBorder("P01", 0, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("P01", 0, 5, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p02", 2, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 5, 1, 2, 0, KnownColor.Black);
            // The m-group repeats the FormatRow scheme: 2 for m21 and m02, 1 for m22, and 0 for
            // m01 and m03. m00 gets no FormatRow call and no border call.
            this.FormatRow("m21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("m22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("m01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("m02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("m03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The m-group borders pass 7, equal to the seven entries registered per m-code. Only
            // m02's TopBorder starts from 3 instead of 0, in the same place where p02 used 2.
            this.TopBorder("m21", 0, 7, 1, 2, KnownColor.Black);
            this.BottomBorder("m21", 0, 7, 1, 2, 0, KnownColor.Black);
            this.TopBorder("m22", 0, 7, 1, 2, KnownColor.Black);
            this.BottomBorder("m22", 0, 7, 1, 2, 0, KnownColor.Black);
            this.TopBorder("m01", 0, 7, 1, 2, KnownColor.Black);
            this.BottomBorder("m01", 0, 7, 1, 2, 0, KnownColor.Black);
            this.TopBorder("m02", 3, 7, 1, 2, KnownColor.Black);
            this.BottomBorder("m02", 0, 7, 1, 2, 0, KnownColor.Black);
            // m03 gets the same border arguments as m01, so its rows differ from m01 rows only in
            // the underlined bold second entry set above.
            this.TopBorder("m03", 0, 7, 1, 2, KnownColor.Black);
            this.BottomBorder("m03", 0, 7, 1, 2, 0, KnownColor.Black);



        }
                	
      }



}

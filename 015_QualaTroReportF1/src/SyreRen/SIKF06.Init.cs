/*
 * Declares, in one Init override, the cell layouts and row settings used by SIKF06. A run of Rtf
 * calls first declares, under string keys, the ordered cells of each row kind, each with a pattern
 * string, a font, an alignment, a boolean flag and three colours. Later calls attach FormatRow
 * numbers, top and bottom borders and separator settings to many of those same keys. The keys form
 * three families: x rows of three DarkSlateGray cells, c01 with two cells, and p/P rows of eight
 * black cells. Every key named after the Rtf block is declared inside it, while x00, p00 and P00
 * receive no further settings.
 */
using System.Drawing;
using QualaTro.Algor;
using QualaTro.Report.F1;

namespace QualaTro.Report.F1.SyreRen
{
  public partial class SIKF06:ReportBase
  {
    /// <summary>
    /// Everything here is a sequence of calls into inherited ReportBase members with literal
    /// arguments, and nothing is read from data. Changing a layout therefore means editing these
    /// literals. Keys such as p01 and P01 differ only by letter case, so they are different
    /// strings, and mistyping the case points a call at the other family.
    /// </summary>
    public override void Init()
    {
      // x00 to x04 each declare three cells with the patterns 37X, 5X and 43X in that order, in
      // Tahoma10, with DarkSlateGray, DarkSlateGray and White as the colour arguments. The rows
      // differ only in alignment and in the boolean flag, and x00 centres all three cells.
      Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);

      // x01 left-aligns all three cells. Among the x rows it has the largest FormatRow numbers,
      // and it is the only x row that gets both a top and a bottom border further down.
      Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
      
      // x02 mixes alignments per cell (right, left, centre). Its FormatRow numbers match x03's,
      // and neither of the two gets a border call.
      Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
      
      // x03 differs from x02 only in its last cell, which is right-aligned instead of centred.
      Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
      
      // x04 is the only x row whose flag is false on every cell. It is also one of the two keys
      // passed to SeparatorBeforeFirstColumn.
      Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right,false, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center,false, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center,false, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);

      // p00 declares eight centred Arial9 cells with the patterns 10X, 15X, 12X, 14X, 8X, 4X, 10X
      // and 10X. No later call formats or borders it, and P00 below repeats it exactly.
      Rtf("p00", "10X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p00", "15X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p00", "12X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p00", "14X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p00", "8X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p00", "4X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p00", "10X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p00", "10X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
            
      // p21 and p22 have identical eight-cell declarations, all left-aligned, with 19X, 14X and
      // 16X in the middle instead of p00's sequence. They differ later: p21's first FormatRow
      // number is 2 against 1 for p22. The value 8 in the second border argument also sits on
      // p21's top border but on p22's bottom border.
      Rtf("p21", "10X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p21", "19X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p21", "14X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p21", "16X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p21", "10X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p21", "4X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p21", "12X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p21", "12X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     

      Rtf("p22", "10X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p22", "19X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p22", "14X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p22", "16X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p22", "10X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p22", "4X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p22", "12X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p22", "12X", Fonts.Arial9, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
     
      // p01 puts the Ayyyy-MM-dd pattern in the first and fifth cells, where the other eight-cell
      // rows with numeric cells carry 10X. Its last two cells use the shared numeric pattern,
      // right-aligned in Arial9Bold, with the flag false on the seventh cell and true on the
      // eighth. Every row that has these two numeric cells repeats that false-then-true pair.
      Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p01", "19X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p01", "14X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p01", "16X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      // The 4X cell is right-aligned here, while p00 centres it and p21 and p22 left-align it.
      Rtf("p01", "4X", Fonts.Arial9, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p01", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p01", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
     
      // p11 repeats p01 cell for cell, and its FormatRow and border calls below use the same
      // numbers as p01's. In the configuration shown, the two keys therefore produce the same
      // settings.
      Rtf("p11", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p11", "19X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p11", "14X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p11", "16X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p11", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p11", "4X", Fonts.Arial9, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p11", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p11", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
     
      // p02 keeps 10X in the first and fifth cells where p01 has the date-like pattern. It uses
      // Arial9 for the text cells and Arial9Bold for the two numeric cells.
      Rtf("p02", "10X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p02", "19X",  Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p02", "14X",  Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p02", "16X",  Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p02", "10X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p02", "4X", Fonts.Arial9, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p02", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p02", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    

      // p03 is bold throughout, and every cell's flag is false except on the last numeric cell.
      Rtf("p03", "10X", Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      // The second cell uses the pattern 61Y, the only pattern in the file with a Y suffix; P03
      // declares 61X in the same position.
      Rtf("p03", "61Y",  Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White); 
      Rtf("p03", "14X",  Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p03", "16X",  Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p03", "10X", Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p03", "4X", Fonts.Arial9Bold, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p03", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p03", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    

      // p04 takes p02's patterns and alignments but in bold. Its Rtf declarations equal P04's
      // exactly, so the two keys differ only in the FormatRow and border numbers below.
      Rtf("p04", "10X", Fonts.Arial9Bold, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p04", "19X",  Fonts.Arial9Bold, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p04", "14X",  Fonts.Arial9Bold, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p04", "16X",  Fonts.Arial9Bold, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p04", "10X", Fonts.Arial9Bold, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p04", "4X", Fonts.Arial9Bold, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p04", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p04", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    

      // p05 matches p04's patterns, alignments and flags, but uses Arial9 in every cell. Its
      // bottom border is the only one whose last number is 15.
      Rtf("p05", "10X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p05", "19X",  Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p05", "14X",  Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p05", "16X",  Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p05", "10X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p05", "4X", Fonts.Arial9, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p05", "####### ### ##0.00", Fonts.Arial9, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p05", "####### ### ##0.00",  Fonts.Arial9, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    

      // p10 is bold, with every flag false except on the last numeric cell, the same flag pattern
      // as p03.
      Rtf("p10", "10X", Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      // 95X is the largest pattern number in the file, yet the row still declares eight cells like
      // its siblings.
      Rtf("p10", "95X",  Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White); 
      Rtf("p10", "14X",  Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p10", "16X",  Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p10", "10X", Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p10", "4X", Fonts.Arial9Bold, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p10", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p10", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    

      // p19, p20 and p30 share identical patterns and a false flag on their first five cells. p19
      // differs from p20 only in the 4X cell's flag, false here and true in p20, and both get the
      // FormatRow numbers 1,0,0,0,0.
      Rtf("p19", "10X", Fonts.Arial9, Alignment.Center,false , KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p19", "19X",  Fonts.Arial9, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p19", "14X",  Fonts.Arial9, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p19", "16X",  Fonts.Arial9, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p19", "10X", Fonts.Arial9, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p19", "4X", Fonts.Arial9, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p19", "####### ### ##0.00", Fonts.Arial9, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p19", "####### ### ##0.00",  Fonts.Arial9, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    

      // p20's bottom border ends in 0 where p19's ends in 2; the two rows' other border numbers
      // are equal.
      Rtf("p20", "10X", Fonts.Arial9, Alignment.Center,false , KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p20", "19X",  Fonts.Arial9, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p20", "14X",  Fonts.Arial9, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p20", "16X",  Fonts.Arial9, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p20", "10X", Fonts.Arial9, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p20", "4X", Fonts.Arial9, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p20", "####### ### ##0.00", Fonts.Arial9, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p20", "####### ### ##0.00",  Fonts.Arial9, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    

      // p30 repeats p20's flags and alignments in Arial9Bold, and its FormatRow and border numbers
      // equal p20's.
      Rtf("p30", "10X", Fonts.Arial9Bold, Alignment.Center,false , KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p30", "19X",  Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p30", "14X",  Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p30", "16X",  Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p30", "10X", Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p30", "4X", Fonts.Arial9Bold, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("p30", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("p30", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);    

      // P00 copies p00 under the upper-case key and, like p00, gets no further settings.
      Rtf("P00", "10X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P00", "15X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P00", "12X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P00", "14X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P00", "8X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P00", "4X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P00", "10X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P00", "10X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     

      // P01 matches p01 except that its two numeric cells use Arial9 instead of Arial9Bold. P11
      // below is identical to P01, including its FormatRow and border numbers.
      Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P01", "19X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P01", "14X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P01", "16X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P01", "4X", Fonts.Arial9, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P01", "####### ### ##0.00",  Fonts.Arial9, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P01", "####### ### ##0.00",  Fonts.Arial9, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
     
      Rtf("P11", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P11", "19X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P11", "14X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P11", "16X", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P11", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P11", "4X", Fonts.Arial9, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P11", "####### ### ##0.00",  Fonts.Arial9, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P11", "####### ### ##0.00",  Fonts.Arial9, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
     
      // P03 differs from p03 in two cells: the second uses 61X rather than 61Y, and the 4X cell's
      // flag is true rather than false.
      Rtf("P03", "10X", Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P03", "61X",  Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("P03", "14X",  Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("P03", "16X",  Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);    
      Rtf("P03", "10X", Fonts.Arial9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P03", "4X", Fonts.Arial9Bold, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P03", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P03", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      
      // P04's cell declarations equal p04's; only the row settings further down tell the two
      // apart.
      Rtf("P04", "10X", Fonts.Arial9Bold, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P04", "19X", Fonts.Arial9Bold, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P04", "14X", Fonts.Arial9Bold, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P04", "16X", Fonts.Arial9Bold, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P04", "10X", Fonts.Arial9Bold, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P04", "4X", Fonts.Arial9Bold, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P04", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,false, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      Rtf("P04", "####### ### ##0.00",  Fonts.Arial9Bold, Alignment.Right,true, KnownColor.Black,KnownColor.Black, KnownColor.White);     
      
      // c01 has two cells. The first passes default(Alignment), which is whichever Alignment
      // member has the underlying value zero, together with Arial9Bold and a 12X pattern.
      Rtf("c01", "12X", Fonts.Arial9Bold, default(Alignment),false, KnownColor.Black,KnownColor.Black, KnownColor.White);
      // The second cell switches to CourierNew9Bold and centres a 94X pattern.
      Rtf("c01", "94X", Fonts.CourierNew9Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);

      // Rozmiar and Skala are each called once, with 0,0 and 100,100, after all cell declarations
      // and before any row settings.
      Rozmiar(0,0);
      Skala(100,100);
      // SeparatorBeforeFirstColumn receives false here for x04 and again below for c01, the only
      // two keys passed to it.
      SeparatorBeforeFirstColumn("x04", false);
      // FormatRow takes a key, five integers, a font and a colour. Every x row passes 5 as its
      // third integer, with CourierNew10 and DarkSlateGray, while every c and p row passes 0
      // there. The fonts given to FormatRow are Courier New faces, even though the cells were
      // declared in Tahoma or Arial.
      FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // x01 receives both borders, with 3 as the second number. x04 below reuses x01's
      // bottom-border numbers exactly and has no top border.
      TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
      BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);

      // x02 and x03 receive identical row settings, differing from x01 and x04 in having zero as
      // both the first and fifth numbers.
      FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
      
      // c01 gets CourierNew9 in black. Its top and bottom border numbers match apart from the
      // extra trailing 0 on the bottom call.
      SeparatorBeforeFirstColumn("c01", false);
      FormatRow("c01",0,0,0,2,2,Fonts.CourierNew9,KnownColor.Black);
      TopBorder("c01",0,0,0,2,KnownColor.Black);
      BottomBorder("c01",0,0,0,2,0,KnownColor.Black);
      
      // Each p and P row formatted here passes CourierNew12 in black, with zero as the second and
      // third integers. Only the first, fourth and fifth numbers vary per key: for example p21
      // passes 2,2,1 and p22 passes 1,2,1 in those positions.
      FormatRow("p21",2,0,0,2,1,Fonts.CourierNew12,KnownColor.Black);
      FormatRow("p22",1,0,0,2,1,Fonts.CourierNew12,KnownColor.Black);
      // p01, p11, P01 and P11 all pass 0,0,0,2,2, matching the identical cell declarations of the
      // two pairs.
      FormatRow("p01",0,0,0,2,2,Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02",1,0,0,1,0,Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p03",1,0,0,2,2,Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p04",2,0,0,2,2,Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p05",2,0,0,0,0,Fonts.CourierNew12, KnownColor.Black);
      // p10's fourth number, 8, is the largest in that position among these calls, and its top
      // border's fourth number, 10, also exceeds every other border's in that position.
      FormatRow("p10",0,0,0,8,2,Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p11",0,0,0,2,2,Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p19",1,0,0,0,0,Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p20",1,0,0,0,0,Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p30",1,0,0,0,0,Fonts.CourierNew12, KnownColor.Black);
      // The upper-case rows follow two patterns: P01 and P11 take p01's numbers, while P03 and P04
      // pass all zeros, unlike p03 and p04.
      FormatRow("P01",0,0,0,2,2,Fonts.CourierNew12, KnownColor.Black);
      FormatRow("P03",0,0,0,0,0,Fonts.CourierNew12, KnownColor.Black);
      FormatRow("P04",0,0,0,0,0,Fonts.CourierNew12, KnownColor.Black);
      FormatRow("P11",0,0,0,2,2,Fonts.CourierNew12, KnownColor.Black);

      // Border calls come in top/bottom pairs for each p and P key formatted above; TopBorder
      // takes four integers before the colour and BottomBorder takes five. Every p and P bottom
      // border has 8 as its second number except p21's, whose 8 sits on its top border instead.
      TopBorder("p01",0,0,0,2,KnownColor.Black);
      BottomBorder("p01",0,8,0,2,0,KnownColor.Black);
      // p02 to p04 carry 8 on both top and bottom. The third number is 1 for p02 and p03 and rises
      // to 2 for p04.
      TopBorder("p02",0,8,1,1,KnownColor.Black);
      BottomBorder("p02",0,8,1,0,1,KnownColor.Black);
      TopBorder("p03",0,8,1,2,KnownColor.Black);
      BottomBorder("p03",0,8,1,2,0,KnownColor.Black);
      TopBorder("p04",0,8,2,2,KnownColor.Black);
      BottomBorder("p04",0,8,2,2,0,KnownColor.Black);
      // p05, p19, p20 and p30 pass only zeros to TopBorder, but their bottom borders carry 8 as
      // the second number.
      TopBorder("p05",0,0,0,0,KnownColor.Black);
      BottomBorder("p05",0,8,0,0,15,KnownColor.Black);
      TopBorder("p10",0,8,0,10,KnownColor.Black);
      BottomBorder("p10",0,8,0,2,0,KnownColor.Black);
      TopBorder("p21",0,8,0,2,KnownColor.Black);
      BottomBorder("p21",0,0,0,2,0,KnownColor.Black);
      TopBorder("p22",0,0,0,2,KnownColor.Black);
      BottomBorder("p22",0,8,0,2,0,KnownColor.Black);
      TopBorder("p11",0,0,0,2,KnownColor.Black);
      BottomBorder("p11",0,8,0,2,0,KnownColor.Black);
      // p19, p20 and p30 share the bottom-border numbers 0,8,1,0 and differ only in the last one:
      // 2 for p19 and 0 for the other two.
      TopBorder("p19",0,0,0,0,KnownColor.Black);
      BottomBorder("p19",0,8,1,0,2,KnownColor.Black);
      TopBorder("p20",0,0,0,0,KnownColor.Black);
      BottomBorder("p20",0,8,1,0,0,KnownColor.Black);
      TopBorder("p30",0,0,0,0,KnownColor.Black);
      BottomBorder("p30",0,8,1,0,0,KnownColor.Black);
      // P01 and P11 use exactly the same border numbers as p01 and p11.
      TopBorder("P01",0,0,0,2,KnownColor.Black);
      BottomBorder("P01",0,8,0,2,0,KnownColor.Black);
      TopBorder("P11",0,0,0,2,KnownColor.Black);
      BottomBorder("P11",0,8,0,2,0,KnownColor.Black);
      // P03 and P04 use identical top and bottom numbers, with 8 and 1 as the second and third
      // values on both edges.
      TopBorder("P03",0,8,1,0,KnownColor.Black);
      BottomBorder("P03",0,8,1,0,0,KnownColor.Black);
      TopBorder("P04",0,8,1,0,KnownColor.Black);
      BottomBorder("P04",0,8,1,0,0,KnownColor.Black);
    }
  }
}

/*
 * Builds the empty layout of one report in its Init override. It works in two halves. First,
 * consecutive Rtf calls give each row code its ordered list of cells: a format code or pattern, a
 * font, an alignment, a flag, and three colours. Then, after Rozmiar and Skala, FormatRow,
 * TopBorder and BottomBorder calls adjust a subset of those row codes. Row codes are plain string
 * keys, and the second half addresses rows only through the same literals, so renaming a code
 * means changing every call that uses it. Codes such as p01 and P01 differ only in letter case,
 * and each is declared in full.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBP : ReportBase
    {

        // Init wywoływane po przygotowaniu formularza - przygotowanie formy raportu (zakładać w nim wiersze i kolumny w formie bez rozmiaru)
        public override void Init()
        {

            // //   // //  ////// ////// 
            //  // //   //     // //     
            //   //    //     // //     
            // //   //       //  ////   
            //   //  //       //    //   
            // //   //     //   //     
            //  //    ////// //  //////
            // NAGŁÓWEK

            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Every x row repeats the trio 37X, 5X, 43X in that order, with the same
            // DarkSlateGray, DarkSlateGray, White colours. The rows differ only in alignment and
            // in the flag. All three x00 cells are centred, and x00 gets no FormatRow or border
            // call later.
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // All three x01 cells are left-aligned. x01 is the x row that gets the most layout
            // calls later: a FormatRow, the only TopBorder among the x rows, and a BottomBorder.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 mixes alignments cell by cell (right, left, centre). The same three codes
            // therefore carry a different alignment in each x row.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 differs from x02 only in its last cell, which is right-aligned instead of
            // centred.
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row whose flag is false in all three cells; x00 to x03 pass true
            // throughout. x04 is also the code passed to SeparatorBeforeFirstColumn, and it gets
            // its own BottomBorder.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            //  //// ///////// ///////// //////        
            // //  //     //  //     //  //    //       
            //  // //      //  //     //  //     //      
            //  // //      //  //     //  //     //       
            //  // //      //  ///////   //     //       
            // //   //     //  //        //     //       
            //  ////       //  //       //////        
            // WIERSZE NAZWOWE (OZNACZENIE WIERSZY NAZWOWYCH W KOMENTARZACH)



            // //// ////////
            //  //   //    
            // // //  //    
            // // //  //    
            //  //   //    
            // // //  //    
            //   // //  //  
            // TYP 1 GŁÓWNY

            Rtf("p21", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p21 has six cells coded 18X, 31X, 11X, 14X, 11X, 14X. The third and fifth cells are
            // declared identically, as are the fourth and sixth. All six are left-aligned and pass
            // true for the flag.
            Rtf("p21", "31X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // //// ////////
            // //  //     //
            //  // //     //
            //  // //     //
            //  //  //   //
            // ///   //  //
            //   ///   //
            // TYP 1 Biały

            Rtf("p22", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 repeats p21's codes, fonts, flags and colours. The only difference is its first
            // cell, which is centred where p21's is left-aligned.
            Rtf("p22", "31X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // WIERSZ POSTÓW RTF TYP SPECJALNY
            Rtf("p00", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 opens the rows p00 to p04, which share one shape: an 18X cell, a 33-coded cell
            // and four numeric-pattern cells. p00 gets no FormatRow or border call later, unlike
            // p01 to p05.
            Rtf("p00", "33Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last four cells of p00 to p04 take the pattern #### ### ##0.00 instead of an X
            // or Y code. They are right-aligned, while the two text cells before them are centred.
            Rtf("p00", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 is declared exactly like p00, font included. The two rows differ only in the
            // layout section, where p01 alone is formatted and bordered.
            Rtf("p01", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "33Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // From p02 on, the first cell uses Arial9Bold while the other five keep Arial9. Apart
            // from that font, p02 and p03 match p01 cell for cell.
            Rtf("p02", "18X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "33Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "18X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "33Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 keeps the bold first cell but passes 33X for its second cell, where p00 to p03
            // pass 33Y. That is the only difference between the p03 and p04 declarations.
            Rtf("p04", "18X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "33X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p05 breaks the shape of p00 to p04 in three ways. Crimson fills the first two colour
            // arguments of all six cells. Its last four cells take 11X text codes rather than the
            // numeric pattern. Its flag is false in the first four cells.
            Rtf("p05", "18X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            Rtf("p05", "33X", Fonts.Arial9, Alignment.Center, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial9, Alignment.Left, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial9, Alignment.Left, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            // Only the last two p05 cells pass true. The very last cell is right-aligned, while
            // the three 11X cells before it are left-aligned.
            Rtf("p05", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);

            //  //// ///////  ////// //////  //// ////////  //////
            // //  //     // //     //     // //  //     // //     
            //  // //     // //     //     // //  //     // //     
            //  // //////  //     //   ///   //  //     // //     
            //  // //     // //     //     // //  //     // //     
            // //  //     // //     //     // //  //     // //     
            //   //////  //  ////// ////// //   //////// //////  
            //  TYP 2 PIERWSZY

            Rtf("P00", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P00 to P04 copy p00 to p04 cell for cell: same codes, fonts, alignments, flags and
            // colours, with only the letter case of the key changed. A cell edit in one group has
            // to be repeated in the other to keep them matching.
            Rtf("P00", "33Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P01 matches P00 in every argument, just as p01 matches p00.
            Rtf("P01", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "33Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // As with p02, the bold font begins at P02 and applies only to the first cell.
            Rtf("P02", "18X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "33Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P03", "18X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "33Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P04 passes 33X for its second cell where P00 to P03 pass 33Y, mirroring p04.
            Rtf("P04", "18X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "33X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            //  //// ////////  //  //// ///////// //      // ////////     //////// /////////  ////////         ////// ////////   //  ///////// 
            // //  //     // //  //       //   // //      // //     //    //       //     //  //     //       //     //     // //      //     //
            //  // //     //  // //       //   //  //    //  //     //    //       //     //  //     //      //      //     //  //      //      
            //  // ///////   // //       //   //   //  //  //     //    //       //     //  ///////        //      ////////   //      //      
            //  // // ///    // //       //   //    ////   //     //    //       //     //  //  //       //      //  //     //      //      
            // //  //   //   // //       //   //     //    //     //    //       //     //  //   //    //        //   //    //      //     / 
            //   //     // //   ////     //   //     //    //     //    ////////  /////////  //    ////   /////// //    //  //      //// // 
            //  TYP 3 - SPECJALNY

            Rtf("e00", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            // e00 to e03 share a ten-cell sequence: 1X, 3X, a six-hash pattern, a five-hash
            // pattern, 11X, 26X, 14X, the two-decimal pattern, 2X and 25X. In every e row, the 1X
            // and 3X cells are centred and the two hash-only cells are right-aligned.
            Rtf("e00", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            // The ###### and ##### patterns contain no 0 and no decimal point, unlike #### ###
            // ##0.00. In every e and f row, the six-hash cell passes false for the flag and the
            // five-hash cell passes true.
            Rtf("e00", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            // In e00 to e02, the 26X, 14X and two-decimal cells pass true for the flag; e03 passes
            // false for all three.
            Rtf("e00", "26X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "2X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            // The 2X cell passes false and the 25X cell passes true in every e and f row. In e03,
            // 25X and ##### are the only cells that pass true.
            Rtf("e00", "25X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);

            // e01 duplicates e00 in every argument, DarkRed colours included.
            Rtf("e01", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "26X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "2X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "25X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);

            // e02 keeps the e00 sequence, alignments and flags, but uses DeepPink for the first
            // two colour arguments.
            Rtf("e02", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "26X", Fonts.Arial9, Alignment.Center, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "2X", Fonts.Arial9, Alignment.Center, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "25X", Fonts.Arial9, Alignment.Center, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);

            // e03 uses DarkSlateBlue. Apart from colour, it differs from the earlier e rows only
            // in the three flags set to false on its 26X, 14X and two-decimal cells.
            Rtf("e03", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            // In e00 to e02 this 26X cell passes true. Here it passes false, as do the two cells
            // after it.
            Rtf("e03", "26X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "14X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "2X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            // The last e03 cell keeps true, the same as the 25X cell of every other e and f row.
            Rtf("e03", "25X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);

            // f00 to f02 use the same ten codes as the e rows, but in a different order. The
            // two-decimal pattern is seventh and 14X is eighth, while the e rows put 14X seventh
            // and the pattern eighth. A cell position that holds text in an e row holds the number
            // in an f row.
            Rtf("f00", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "26X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The seventh cell of every f row is the two-decimal pattern; in the e rows this
            // position is the 14X text cell.
            Rtf("f00", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // 14X comes eighth here, with the same centring and true flag it has in e00 to e02.
            Rtf("f00", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "2X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "25X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // f01 duplicates f00 in every argument, both using DarkSlateGray.
            Rtf("f01", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "26X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "2X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "25X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // f02 repeats the f00 sequence, alignments and flags, with MediumVioletRed for the
            // first two colour arguments.
            Rtf("f02", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "26X", Fonts.Arial9, Alignment.Center, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "2X", Fonts.Arial9, Alignment.Center, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "25X", Fonts.Arial9, Alignment.Center, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);



            // //       ///////// /////////////////   //// //     //   //////// ////////  //        /////////
            // //      //      // ///////////////// // //  //     // //      // //     // //      //       
            // //      //       //       //        //  // //     // //      // //     // //      //       
            // //      //       //       //       //   // //     // //      // //     // //      //       
            // //      //       //       //      //    // //     // //      // ////////  //      //////   
            // //      //       //       //     //     // //     // //      // //        //      //       
            // /////// //      /////     //    //////  //  //  ////////      // //        ////// //////// 
            // UKŁAD KOLUMN

            Rozmiar(0, 0);
            // Skala(1, 93) follows Rozmiar(0, 0). Both come after the last Rtf call, so every row
            // code the layout calls below use already has its cells declared.
            Skala(1, 93);

            // PIERWSZA KOLUMNA
            SeparatorBeforeFirstColumn("x04", false);
            // x01 is formatted with 4, 0, 5, 4, 2. This differs from x02 and x03 (0, 0, 5, 0, 0)
            // in the first, fourth and fifth numbers. The third number, 5, is shared by every x
            // row formatted here.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 is the only x row given a TopBorder.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // BottomBorder takes one more number than TopBorder. x01 and x04 receive the identical
            // bottom border 0, 3, 1, 2, 0, so a change meant for both has to be made in both
            // calls.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 get identical FormatRow arguments and no border calls.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 is formatted like x02 and x03 except for its first and fifth numbers, 1 and 2.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // The p rows are formatted with CourierNew12 even though their Rtf cells were declared
            // with Arial9 or Arial9Bold, so the two font settings come from separate calls. p00 is
            // not formatted here.
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p02, p03 and p04 share 1, 0, 0, 3, 5. p01 uses 0, 0, 0, 2, 2. p05 and p22 use 1, 0,
            // 0, 2, 2, and p21 uses 2, 0, 0, 2, 2.
            FormatRow("p02", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p21 is the only row in this method whose FormatRow starts with 2. This is the only
            // layout difference from p22, whose border calls are the same.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01's TopBorder 0, 0, 0, 2 is the only p top border whose second number is 0; every
            // other p top border uses 6 there.
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            // The last BottomBorder number is 0 for p01, p05, p21 and p22, 2 for p02, and 3 for
            // p03 and p04.
            BottomBorder("p01", 0, 6, 1, 2, 0, KnownColor.Black);
            // p02's top and bottom borders both start 0, 6, 1, 4, with the bottom one adding 2.
            // p03 and p04 use 0, 6, 2, 4 instead, with a trailing 3.
            TopBorder("p02", 0, 6, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 6, 1, 4, 2, KnownColor.Black);
            // p03 and p04 receive identical FormatRow, TopBorder and BottomBorder calls, matching
            // their cell declarations, which differ only in p04's 33X cell.
            TopBorder("p03", 0, 6, 2, 4, KnownColor.Black);
            BottomBorder("p03", 0, 6, 2, 4, 3, KnownColor.Black);
            TopBorder("p04", 0, 6, 2, 4, KnownColor.Black);
            BottomBorder("p04", 0, 6, 2, 4, 3, KnownColor.Black);
            // p05 gets a BottomBorder but no TopBorder. Its first number, 5, makes it the only
            // border call in this method that does not start with 0.
            BottomBorder("p05", 5, 6, 2, 2, 0, KnownColor.Black);
            // p21 and p22 receive the same TopBorder 0, 6, 2, 2 and the same BottomBorder 0, 6, 2,
            // 2, 0.
            TopBorder("p21", 0, 6, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 6, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 6, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 6, 2, 2, 0, KnownColor.Black);

            // P01 to P04 use CourierNew12 and Black like the p rows. All five numbers are 0 except
            // a leading 1 for P02 to P04, and none of these rows gets a border. P00 is not
            // formatted.
            FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P02", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P03", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P04", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);

            // e01 to e03, f01 and f02 are all formatted with five zeros, CourierNew12 and Black,
            // whatever colours their cells were declared with. e00 and f00 get no call, just as
            // x00, p00 and P00 get none, so no 00 row is formatted in this method.
            FormatRow("e01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("e02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("e03", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // f01 and f02 close the method. No e or f row receives a TopBorder or BottomBorder.
            FormatRow("f01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("f02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        }
    }
}

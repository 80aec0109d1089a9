/*
 * Sets up the print layout for one report by registering formatted entries under short row keys,
 * then adjusting spacing, separators and borders for those keys. Init overrides a member of
 * ReportBase and does all its work through inherited calls. The first group is the Rtf entries,
 * under keys such as v01, n00 to n06, d00 to d03 and p00 to s22. Then comes MarginesInit, and last
 * come SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder calls that refer back to
 * keys registered earlier. Nothing is computed: every argument is a literal, and every row-level
 * call names a key that already has Rtf entries above it.
 */
using QualaTro.Algor;
using F = QualaTro.Algor.Fonts;
using A = QualaTro.Algor.Alignment;
using C = System.Drawing.KnownColor;

namespace QualaTro.Report.M1.MgFakturaN7
{
    public partial class GFAKTURAN7 : ReportBase
    {
        /// <summary>
        /// Each Rtf call takes a key, a format string, a font, an alignment, a flag and three
        /// colors. The colors are always Black, Black, White, so only the key, format, font,
        /// alignment and flag vary. Keys repeat, and entries for one key are written one after
        /// another, so their order in the source is the order in which they reach Rtf.
        /// </summary>
        public override void Init()
        {

            // v01 and v02 each get one entry, and both later get SeparatorBeforeFirstColumn with
            // false and a FormatRow in CourierNew12. Their FormatRow numbers differ only in the
            // first (1 versus 0) and third (80 versus 50) places.
            Rtf("v01", "21X",  F.Verdana9BoldUnderline,  A.TopLeft, false, C.Black, C.Black, C.White);
            Rtf("v02", "45X",  F.Verdana9,               A.Right,  false, C.Black, C.Black, C.White);

            // f00 and f01 carry identical pairs of entries (19X centered, then 12X left, both
            // Arial9). They differ only in the row-level calls below, where f01 alone gets a
            // FormatRow.
            Rtf("f00", "19X",  F.Arial9,              A.Center, false, C.Black, C.Black, C.White);
            Rtf("f00", "12X",  F.Arial9            ,  A.Left,   false, C.Black, C.Black, C.White);
            Rtf("f01", "19X",  F.Arial9,              A.Center, false, C.Black, C.Black, C.White);
            Rtf("f01", "12X",  F.Arial9            ,  A.Left,   false, C.Black, C.Black, C.White);

            // Each n row has three entries, 11X, 52X and 27X, and only the second and third have
            // the flag set to true. n00 is the only n key never passed to a row-level call. n01
            // through n06 switch the 52X and 27X entries to bold, except n04's 27X entry, which
            // drops to Verdana8.
            Rtf("n00", "11X",  F.Verdana9       , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("n00", "52X",  F.Verdana9       , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("n00", "27X",  F.Verdana9       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("n01", "11X",  F.Verdana9       , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("n01", "52X",  F.Verdana9Bold   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("n01", "27X",  F.Verdana9Bold   , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("n02", "11X",  F.Verdana9       , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("n02", "52X",  F.Verdana9Bold   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("n02", "27X",  F.Verdana9Bold   , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("n03", "11X",  F.Verdana9       , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("n03", "52X",  F.Verdana9Bold   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("n03", "27X",  F.Verdana9Bold   , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("n04", "11X",  F.Verdana9       , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("n04", "52X",  F.Verdana9Bold   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("n04", "27X",  F.Verdana8       , A.Right,  true,  C.Black, C.Black, C.White);
            // n05 and n06 also make the first 11X entry bold, unlike n00 to n04.
            Rtf("n05", "11X",  F.Verdana9Bold   , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("n05", "52X",  F.Verdana9Bold   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("n05", "27X",  F.Verdana9Bold   , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("n06", "11X",  F.Verdana9Bold   , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("n06", "52X",  F.Verdana9Bold   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("n06", "27X",  F.Verdana9Bold   , A.Right,  true,  C.Black, C.Black, C.White);

            // m10 and m11 are identical single 90X right-aligned entries in Verdana8_5. Below,
            // both get the separator call, but only m10 gets a FormatRow.
            Rtf("m10", "90X",  F.Verdana8_5     , A.Right,  false, C.Black, C.Black, C.White);
            Rtf("m11", "90X",  F.Verdana8_5     , A.Right,  false, C.Black, C.Black, C.White);
          

            // b00 to b02 share a four-entry shape: 13X in Arial9, a middle entry, 13X in Verdana9
            // and 28X. b01 bolds the last entry; b02 also bolds the middle one and gives it 32Z
            // instead of 36X. The widths are written separately on each row, so a change to one
            // row's widths does not reach its siblings.
            Rtf("b00", "13X",  F.Arial9        , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("b00", "36X",  F.Verdana9      , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("b00", "13X",  F.Verdana9      , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("b00", "28X",  F.Verdana9      , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("b01", "13X",  F.Arial9        , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("b01", "36X",  F.Verdana9      , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("b01", "13X",  F.Verdana9      , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("b01", "28X",  F.Verdana9Bold  , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("b02", "13X",  F.Arial9        , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("b02", "32Z",  F.Verdana9Bold  , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("b02", "13X",  F.Verdana9      , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("b02", "28X",  F.Verdana9Bold  , A.Left,   false, C.Black, C.Black, C.White);
        

            // e01 pairs 8Y with 44Y, while e03 below mixes 8X with 61Y, and e07 uses 2Y with 44Y.
            Rtf("e01", "8Y",   F.Arial8       , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("e01", "44Y",  F.Arial8       , A.Left,   false, C.Black, C.Black, C.White);    
      
            Rtf("e02", "21X",  F.Arial10Bold  , A.Left,   false, C.Black, C.Black, C.White);
            // This picture groups digits with literal spaces into blocks of seven, three and
            // ##0.00. It is the only picture here in Verdana12Bold.
            Rtf("e02", "####### ### ##0.00",  F.Verdana12Bold, A.Left,   false, C.Black, C.Black, C.White);    
            
            // e03 has one X entry and one Y entry, both left-aligned Arial8.
            Rtf("e03", "8X",  F.Arial8       , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("e03", "61Y", F.Arial8       , A.Left,   false, C.Black, C.Black, C.White);
            
            // e04 and e06 are identical four-entry rows (8X, 31X, 21X, 31X, all right-aligned
            // Arial8). Only e06 is given a FormatRow below.
            Rtf("e04", "8X",  F.Arial8       , A.Right,   false,  C.Black, C.Black, C.White);
            Rtf("e04", "31X", F.Arial8       , A.Right,   false,  C.Black, C.Black, C.White);
            Rtf("e04", "21X", F.Arial8       , A.Right,   false,  C.Black, C.Black, C.White);
            Rtf("e04", "31X", F.Arial8       , A.Right,   false,  C.Black, C.Black, C.White);     
       
            // e05 is a single 31X entry in Arial10 and gets only a separator call below.
            Rtf("e05", "31X", F.Arial10       , A.Left,   false, C.Black, C.Black, C.White);

            Rtf("e06", "8X",  F.Arial8       , A.Right,   false,  C.Black, C.Black, C.White);
            Rtf("e06", "31X", F.Arial8       , A.Right,   false,  C.Black, C.Black, C.White);
            Rtf("e06", "21X", F.Arial8       , A.Right,   false,  C.Black, C.Black, C.White);
            Rtf("e06", "31X", F.Arial8       , A.Right,   false,  C.Black, C.Black, C.White);     
             
            
 
            // e07 repeats e01's two-entry shape, with a 2Y first entry in place of 8Y.
            Rtf("e07", "2Y",   F.Arial8       , A.Left,    false, C.Black, C.Black, C.White);
            Rtf("e07", "44Y",  F.Arial8       , A.Left,    false, C.Black, C.Black, C.White);
 

            // w00 and w07 register identical entries: 2Y and 98Y left-aligned, then 37X with
            // A.None. Below, they differ only in FormatRow, where w00 puts 2 in the fourth number
            // and w07 puts it in the fifth.
            Rtf("w00", "2Y",   F.Arial8       , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("w00", "98Y",  F.Arial8       , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("w00", "37X",  F.Arial8       , A.None,    false, C.Black, C.Black, C.White);

            Rtf("w07", "2Y",   F.Arial8       , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("w07", "98Y",  F.Arial8       , A.Left,   false, C.Black, C.Black, C.White);
            Rtf("w07", "37X",  F.Arial8       , A.None,    false, C.Black, C.Black, C.White);
            
 
            // q05 collects four entries across two groups of lines. The blank lines between the
            // groups do not start a new key, so all four entries belong to q05 in this order: 16X
            // and bold 23X top-right, then two 23X top-left.
            Rtf("q05", "16X",   F.Verdana11    , A.TopRight,   false, C.Black, C.Black, C.White);
            Rtf("q05", "23X",   F.Verdana11Bold, A.TopRight,   false, C.Black, C.Black, C.White);
            
                     
            Rtf("q05", "23X",   F.Verdana11,     A.TopLeft,    false, C.Black, C.Black, C.White);
            Rtf("q05", "23X",   F.Verdana11,     A.TopLeft,    false, C.Black, C.Black, C.White);


            // t01 has one 84X entry and only a separator call below.
            Rtf("t01", "84X",  F.Arial10      , A.Left,   false, C.Black, C.Black, C.White);

            // d00 holds eight right-aligned CourierNew10 entries, all flagged true, including the
            // two-letter LL format. The d00 and d03 border calls below pass 8, the same as this
            // entry count.
            Rtf("d00", "4X",  F.CourierNew10   , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("d00", "6X",  F.CourierNew10   , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("d00", "24X", F.CourierNew10   , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("d00", "LL",  F.CourierNew10   , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("d00", "2X",  F.CourierNew10   , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("d00", "18X", F.CourierNew10   , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("d00", "13X", F.CourierNew10   , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("d00", "13X", F.CourierNew10   , A.Right,  true,  C.Black, C.Black, C.White);

            // d01 keeps d00's first six formats but left-aligns them, and replaces the two 13X
            // entries with centered braced numeric patterns.
            Rtf("d01", "4X",  F.CourierNew10   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("d01", "6X",  F.CourierNew10   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("d01", "24X", F.CourierNew10   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("d01", "LL",  F.CourierNew10   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("d01", "2X",  F.CourierNew10   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("d01", "18X", F.CourierNew10   , A.Left,   true,  C.Black, C.Black, C.White);
            // The braced pattern has three semicolon-separated sections: a positive picture, the
            // same picture with a leading minus sign, and a single space.
            Rtf("d01", "{########### ##0.00;-########### ##0.00; }", F.CourierNew10, A.Center, true,  C.Black, C.Black, C.White);
            Rtf("d01", "{########### ##0.00;-########### ##0.00; }", F.CourierNew10, A.Center, true,  C.Black, C.Black, C.White);
       
      
            // d02 is a single 78X left-aligned entry and, unlike d00, d01 and d03, gets no
            // row-level call.
            Rtf("d02", "78X",  F.CourierNew10   , A.Left,    true,  C.Black, C.Black, C.White);
            // d03 repeats d01's eight entries exactly; it differs from d01 only in the row-level
            // calls below.
            Rtf("d03", "4X",  F.CourierNew10   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("d03", "6X",  F.CourierNew10   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("d03", "24X", F.CourierNew10   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("d03", "LL",  F.CourierNew10   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("d03", "2X",  F.CourierNew10   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("d03", "18X", F.CourierNew10   , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("d03", "{########### ##0.00;-########### ##0.00; }", F.CourierNew10, A.Center, true,  C.Black, C.Black, C.White);
            Rtf("d03", "{########### ##0.00;-########### ##0.00; }", F.CourierNew10, A.Center, true,  C.Black, C.Black, C.White);



            // The p and s rows carry twelve entries each, except p13, which has eleven. The border
            // calls for p01, p02, p12, p22 and s22 below pass 12. The columns mix a ## picture, a
            // wide 30- or 32-character picture, short X texts, a #####0.000 picture with three
            // decimals, a ##.# picture with one decimal, and two-decimal amount pictures.
            Rtf("p00", "##",  F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            // In p00 every entry is right-aligned and flagged true. The row gets only a separator
            // call below.
            Rtf("p00", "################################", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);    
            Rtf("p00", "10X", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p00", "2X", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p00", "#####0.000", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p00", "###### ##0.00", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p00", "##.#", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p00", "###### ##0.00", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p00", "####### ##0.00", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p00", "2X", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p00", "#######0.00", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p00", "####### ##0.00", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);



            // p01 differs from p00 only in alignment and flags. The wide picture, ##.# and
            // #######0.00 entries are left-aligned, and the second 2X entry is the only one in the
            // row with the flag set to false.
            Rtf("p01", "##",  F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);    
            Rtf("p01", "################################", F.Arial8       , A.Left,   true,  C.Black, C.Black, C.White);    
            Rtf("p01", "10X", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p01", "2X", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p01", "#####0.000", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p01", "###### ##0.00", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p01", "##.#", F.Arial8       , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("p01", "###### ##0.00", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p01", "####### ##0.00", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("p01", "2X", F.Arial8       , A.Right,  false, C.Black, C.Black, C.White);
            Rtf("p01", "#######0.00", F.Arial8       , A.Left,   true,  C.Black, C.Black, C.White);
            Rtf("p01", "####### ##0.00", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);



            // p02 widens several amount pictures by one # (######## ##0.00 and ########0.00) and
            // centers the wide picture. Below, p02 gets only a bottom border, while p01 gets only
            // a top border.
            Rtf("p02", "##",  F.Arial8       , A.Right,  true,   C.Black, C.Black, C.White);    
            Rtf("p02", "################################", F.Arial8       , A.Center, true,   C.Black, C.Black, C.White);    
            Rtf("p02", "10X", F.Arial8       , A.Right,  true,   C.Black, C.Black, C.White);
            Rtf("p02", "2X", F.Arial8       , A.Right,  true,    C.Black, C.Black, C.White);
            Rtf("p02", "#####0.000", F.Arial8       , A.Right,  true,   C.Black, C.Black, C.White);
            Rtf("p02", "####### ##0.00", F.Arial8       , A.Right,  true,   C.Black, C.Black, C.White);
            Rtf("p02", "##.#", F.Arial8       , A.Right,  true,   C.Black, C.Black, C.White);
            Rtf("p02", "######## ##0.00", F.Arial8       , A.Right,  true,   C.Black, C.Black, C.White);
            Rtf("p02", "######## ##0.00", F.Arial8       , A.Right,  true,   C.Black, C.Black, C.White);
            Rtf("p02", "2X", F.Arial8       , A.Right,  true,   C.Black, C.Black, C.White);
            Rtf("p02", "########0.00", F.Arial8       , A.Right,  true,   C.Black, C.Black, C.White);
            Rtf("p02", "######## ##0.00", F.Arial8       , A.Right,  true,   C.Black, C.Black, C.White);



            // p11 is the one p row whose second entry is a 32X text in CourierNew8 rather than a #
            // picture. Its last four entries switch to Arial9 with BottomCenter alignment, and
            // every flag in the row is false.
            Rtf("p11", "##",  F.Arial8       , A.Center,  false,C.Black, C.Black, C.White);    
            Rtf("p11", "32X", F.CourierNew8       , A.Left,    false,C.Black, C.Black, C.White);    
            Rtf("p11", "10X", F.Arial8       , A.Left,    false,C.Black, C.Black, C.White);
            Rtf("p11", "2X", F.Arial8       , A.Left,     false,C.Black, C.Black, C.White);
            Rtf("p11", "#####0.000", F.Arial8       , A.Center,   false,C.Black, C.Black, C.White);
            Rtf("p11", "######## ##0.00", F.Arial8       , A.Center,   false,C.Black, C.Black, C.White);
            Rtf("p11", "##.#", F.Arial8       , A.Center,   false,C.Black, C.Black, C.White);
            Rtf("p11", "######## ##0.00", F.Arial8       , A.Center,   false,C.Black, C.Black, C.White);
            Rtf("p11", "######## ##0.00", F.Arial9       , A.BottomCenter,   false,C.Black, C.Black, C.White);
            Rtf("p11", "2X", F.Arial9       , A.BottomCenter,          false,C.Black, C.Black, C.White);
            Rtf("p11", "########0.00", F.Arial9       , A.BottomCenter,     false,C.Black, C.Black, C.White);
            Rtf("p11", "######## ##0.00", F.Arial9       , A.BottomCenter,   false,C.Black, C.Black, C.White);



            // p12 keeps p02's formats but clears the flag on every entry except ##.#. Below, it
            // receives the same FormatRow and BottomBorder numbers as p02.
            Rtf("p12", "##",  F.Arial8       , A.Right,  false,   C.Black, C.Black, C.White);    
            Rtf("p12", "################################", F.Arial8       , A.Center, false,   C.Black, C.Black, C.White);    
            Rtf("p12", "10X", F.Arial8       , A.Right,  false,   C.Black, C.Black, C.White);
            Rtf("p12", "2X", F.Arial8       , A.Right,  false,    C.Black, C.Black, C.White);
            Rtf("p12", "#####0.000", F.Arial8       , A.Right,  false,     C.Black, C.Black, C.White);
            Rtf("p12", "####### ##0.00", F.Arial8       , A.Right,  false,    C.Black, C.Black, C.White);
            Rtf("p12", "##.#", F.Arial8       , A.Right,  true,    C.Black, C.Black, C.White);
            Rtf("p12", "######## ##0.00", F.Arial8       , A.Right,  false,    C.Black, C.Black, C.White);
            Rtf("p12", "######## ##0.00", F.Arial8       , A.Right,  false,    C.Black, C.Black, C.White);
            Rtf("p12", "2X", F.Arial8       , A.Right,  false,    C.Black, C.Black, C.White);
            Rtf("p12", "########0.00", F.Arial8       , A.Right,  false,    C.Black, C.Black, C.White);
            Rtf("p12", "######## ##0.00", F.Arial8       , A.Right,  false,    C.Black, C.Black, C.White);



            // p13 has no 2X entry after 10X and uses 14X in place of the wide picture. Its
            // three-decimal picture, ##########0.000, is wider than the #####0.000 used in the
            // other rows.
            Rtf("p13", "##",  F.Arial8       , A.Center,  false,  C.Black, C.Black, C.White);    
            Rtf("p13", "14X", F.Arial8       , A.Left,    false,  C.Black, C.Black, C.White);    
            Rtf("p13", "10X", F.Arial8       , A.Left,    false,  C.Black, C.Black, C.White);
            Rtf("p13", "##########0.000", F.Arial8       , A.Left,   false,  C.Black, C.Black, C.White);
            Rtf("p13", "######## ##0.00", F.Arial8       , A.Center, false,  C.Black, C.Black, C.White);
            Rtf("p13", "##.#", F.Arial8       , A.Center, false,  C.Black, C.Black, C.White);
            Rtf("p13", "######## ##0.00", F.Arial8       , A.Center, false,  C.Black, C.Black, C.White);
            Rtf("p13", "######## ##0.00", F.Arial9       , A.BottomCenter, false,  C.Black, C.Black, C.White);
            Rtf("p13", "2X", F.Arial9       , A.BottomCenter,       false,  C.Black, C.Black, C.White);
            Rtf("p13", "########0.00", F.Arial9       , A.BottomCenter,  false,C.Black, C.Black, C.White);
            Rtf("p13", "######## ##0.00", F.Arial9       , A.BottomCenter,false,  C.Black, C.Black, C.White);



            // p21 and p22 use Arial9 for the whole row.
            Rtf("p21", "##",  F.Arial9       , A.Center, false,C.Black, C.Black, C.White);    
            Rtf("p21", "################################", F.Arial9       , A.Left,   false,C.Black, C.Black, C.White);    
            Rtf("p21", "10X", F.Arial9       , A.Left,   false,C.Black, C.Black, C.White);
            Rtf("p21", "2X", F.Arial9       , A.Left,   false,C.Black, C.Black, C.White);
            Rtf("p21", "#####0.000", F.Arial9       , A.Center, false,C.Black, C.Black, C.White);
            Rtf("p21", "######## ##0.00", F.Arial9       , A.Center, false,C.Black, C.Black, C.White);
            Rtf("p21", "##.#", F.Arial9       , A.Center, false,C.Black, C.Black, C.White);
            Rtf("p21", "######## ##0.00", F.Arial9       , A.Center, false,C.Black, C.Black, C.White);
            Rtf("p21", "######## ##0.00", F.Arial9       , A.Center, false,C.Black, C.Black, C.White);
            Rtf("p21", "2X", F.Arial9       , A.Center, false,C.Black, C.Black, C.White);
            Rtf("p21", "########0.00", F.Arial9       , A.Center, false,C.Black, C.Black, C.White);
            Rtf("p21", "######## ##0.00", F.Arial9       , A.Center, false,C.Black, C.Black, C.White);



            // p22 turns the flag on from ##.# onward and puts an 11X right-aligned text where p21
            // has an amount picture.
            Rtf("p22", "##",  F.Arial9       , A.Center, false,   C.Black, C.Black, C.White);    
            Rtf("p22", "################################", F.Arial9       , A.Left,   false,   C.Black, C.Black, C.White);    
            Rtf("p22", "10X", F.Arial9       , A.Left,   false,   C.Black, C.Black, C.White);
            Rtf("p22", "2X", F.Arial9       , A.Left,   false,    C.Black, C.Black, C.White);
            Rtf("p22", "#####0.000", F.Arial9       , A.Center, false,     C.Black, C.Black, C.White);
            Rtf("p22", "######## ##0.00", F.Arial9       , A.Center, false,     C.Black, C.Black, C.White);
            Rtf("p22", "##.#", F.Arial9       , A.Center, true,     C.Black, C.Black, C.White);
            Rtf("p22", "11X", F.Arial9       , A.Right,  true,      C.Black, C.Black, C.White);
            Rtf("p22", "######## ##0.00", F.Arial9       , A.Center, true,     C.Black, C.Black, C.White);
            Rtf("p22", "2X", F.Arial9       , A.Center, true,      C.Black, C.Black, C.White);
            Rtf("p22", "########0.00", F.Arial9       , A.Center, true,     C.Black, C.Black, C.White);
            Rtf("p22", "######## ##0.00", F.Arial9       , A.Center, true,     C.Black, C.Black, C.White);



            // s00 starts with an amount and a ##.# picture before the ## and the 30-character
            // picture. Its column order therefore differs from the p rows, even though it reuses
            // the same kinds of formats.
            Rtf("s00", "####### ##0.00", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("s00", "##.#", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("s00", "##", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("s00", "##############################", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("s00", "10X", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("s00", "2X", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("s00", "#####0.000", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("s00", "####### ##0.00", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("s00", "######## ##0.00", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("s00", "2X", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("s00", "#######0.00", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);
            Rtf("s00", "####### ##0.00", F.Arial8       , A.Right,  true,  C.Black, C.Black, C.White);



            // s22 mirrors p22 from its third entry on, but begins with ##.# instead of ## and uses
            // a 30-character wide picture. Its last two amount pictures are one # narrower than
            // p22's.
            Rtf("s22", "##.#",  F.Arial9       , A.Center, false, C.Black, C.Black, C.White);    
            Rtf("s22", "##############################", F.Arial9, A.Left,   false, C.Black, C.Black, C.White);    
            Rtf("s22", "10X", F.Arial9       , A.Left,   false,   C.Black, C.Black, C.White);
            Rtf("s22", "2X", F.Arial9       , A.Left,   false,    C.Black, C.Black, C.White);
            Rtf("s22", "#####0.000", F.Arial9       , A.Center, false,     C.Black, C.Black, C.White);
            Rtf("s22", "######## ##0.00", F.Arial9       , A.Center, false,    C.Black, C.Black, C.White);
            Rtf("s22", "##.#", F.Arial9       , A.Center, true,    C.Black, C.Black, C.White);
            Rtf("s22", "11X", F.Arial9       , A.Right,  true,    C.Black, C.Black, C.White);
            Rtf("s22", "######## ##0.00", F.Arial9       , A.Center, true,   C.Black, C.Black, C.White);
            Rtf("s22", "2X", F.Arial9       , A.Center, true,    C.Black, C.Black, C.White);
            Rtf("s22", "#######0.00", F.Arial9       , A.Center, true,    C.Black, C.Black, C.White);
            Rtf("s22", "####### ##0.00", F.Arial9       , A.Center, true,    C.Black, C.Black, C.White);

    
            // The four margin numbers are the only arguments in this method not tied to a row key.
            // Every call after this one names a key registered by Rtf above.
            MarginesInit(3,5,5,2);


            // Each SeparatorBeforeFirstColumn call passes false. The n and d keys, p01 and p02 are
            // never passed to it.
            SeparatorBeforeFirstColumn("v01", false);
            // FormatRow takes a key, five integers, a font and a color. Its font is always
            // CourierNew11 or CourierNew12, set apart from the fonts given to the key's entries.
            FormatRow("v01", 1, 0, 80, 0, 2, F.CourierNew12, C.Black);

            SeparatorBeforeFirstColumn("v02", false);
            FormatRow("v02", 0, 0, 50, 0, 2, F.CourierNew12, C.Black);

            SeparatorBeforeFirstColumn("f00", false);

            SeparatorBeforeFirstColumn("f01", false);
            // Of the f keys, only f01 gets FormatRow, with 130 as its third number.
            FormatRow("f01", 0, 0, 130, 0, 0, F.CourierNew12, C.Black);

            SeparatorBeforeFirstColumn("m10", false);

            SeparatorBeforeFirstColumn("m11", false);

            // n01 and n05 share the same FormatRow numbers and the same TopBorder, and n02 is the
            // only n row given a BottomBorder. n03, n04 and n06 get a FormatRow with all zeros, as
            // m10 does.
            FormatRow("n01", 2, 0, 0, 2, 0, F.CourierNew11, C.Black);
            // TopBorder takes a key, four integers and a color, and BottomBorder takes one more
            // integer. Here the second integer, 3, equals the three entries registered under n01.
            TopBorder("n01", 0, 3, 1, 2, C.Black);

            FormatRow("n02", 1, 0, 0, 0, 2, F.CourierNew11, C.Black); 
            BottomBorder("n02", 0, 3, 1, 2, 0, C.Black);

            FormatRow("n03", 0, 0, 0, 0, 0, F.CourierNew11, C.Black);

            FormatRow("n04", 0, 0, 0, 0, 0, F.CourierNew11, C.Black);

            FormatRow("n05", 2, 0, 0, 2, 0, F.CourierNew11, C.Black); 
            TopBorder("n05", 0, 3, 1, 2, C.Black);

            FormatRow("n06", 0, 0, 0, 0, 0, F.CourierNew11, C.Black);
         
            FormatRow("m10", 0, 0, 0, 0, 0, F.CourierNew11, C.Black);

            SeparatorBeforeFirstColumn("b00", false);

            SeparatorBeforeFirstColumn("b01", false);

            SeparatorBeforeFirstColumn("b02", false); 

            SeparatorBeforeFirstColumn("e01", false);

            SeparatorBeforeFirstColumn("e02", false);

            SeparatorBeforeFirstColumn("e03", false);

            SeparatorBeforeFirstColumn("e04", false);

            SeparatorBeforeFirstColumn("e05", false);

            SeparatorBeforeFirstColumn("e06", false);
            // e06 uses the same FormatRow numbers as d00, p22 and s22, except for a 1 in the
            // second place.
            FormatRow("e06", 4, 1, 0, 3, 3, F.CourierNew12, C.Black); 

            SeparatorBeforeFirstColumn("e07", false);
            FormatRow("e07", 1, 0, 0, 0, 0, F.CourierNew12, C.Black); 
            // e07 is given both a top and a bottom border, with 0 as the fourth TopBorder number,
            // where w00 and w07 pass 2.
            TopBorder("e07", 0, 3, 1, 0, C.Black);
            BottomBorder("e07",0, 3, 1, 0, 0, C.Black);
 

            SeparatorBeforeFirstColumn("w00", false);

            SeparatorBeforeFirstColumn("w07", false);

            // w00 and w07 get identical TopBorder and BottomBorder calls; only their FormatRow
            // numbers differ.
            FormatRow("w00", 1, 0, 0, 2, 0, F.CourierNew11, C.Black); 
            TopBorder("w00", 0, 3, 1, 2, C.Black);
            BottomBorder("w00",0, 3, 1, 0, 0, C.Black);

            FormatRow("w07", 1, 0, 0, 0, 2, F.CourierNew11, C.Black); 
            TopBorder("w07", 0, 3, 1, 2, C.Black);
            BottomBorder("w07",0, 3, 1, 0, 0, C.Black);

            SeparatorBeforeFirstColumn("q05", false);
            // q05 shares its FormatRow numbers with w07 but uses CourierNew12 and gets no borders.
            FormatRow("q05", 1, 0, 0, 0, 2, F.CourierNew12, C.Black);

            SeparatorBeforeFirstColumn("t01", false);

            // The d00 borders pass 0 and 8 with 3 as the fourth number, while d03 passes 0 there.
            // d01 gets an all-zero FormatRow and no borders.
            FormatRow("d00", 4, 0, 0, 3, 3, F.CourierNew12, C.Black);
            TopBorder("d00", 0, 8, 1, 3, C.Black);
            BottomBorder("d00", 0, 8, 1, 3, 0, C.Black);
 
            FormatRow("d01", 0, 0, 0, 0, 0, F.CourierNew12, C.Black);

            FormatRow("d03", 1, 0, 0, 0, 0, F.CourierNew12, C.Black);
            TopBorder("d03", 0, 8, 1, 0, C.Black);
            BottomBorder("d03", 0, 8, 1, 0, 0, C.Black);

            SeparatorBeforeFirstColumn("p00", false);

            // p01 gets a top border only, and p02, below, a bottom border only. Both pass 0 and
            // 12, matching the twelve entries each row has.
            FormatRow("p01", 2, 0, 0, 3, 0, F.CourierNew12, C.Black);
            TopBorder("p01", 0, 12, 1, 3, C.Black);

            FormatRow("p02", 1, 0, 0, 0, 3, F.CourierNew12, C.Black);
            BottomBorder("p02", 0, 12, 1, 3, 0, C.Black);

            SeparatorBeforeFirstColumn("p11", false);

            SeparatorBeforeFirstColumn("p12", false);
            FormatRow("p12", 1, 0, 0, 0, 3, F.CourierNew12, C.Black);
            BottomBorder("p12", 0, 12, 1, 3, 0, C.Black);

            SeparatorBeforeFirstColumn("p13", false);

            SeparatorBeforeFirstColumn("p21", false);

            SeparatorBeforeFirstColumn("p22", false);
            // p22 and s22 share FormatRow numbers 4, 0, 0, 3, 3 with d00.
            FormatRow("p22", 4, 0, 0, 3, 3, F.CourierNew12, C.Black);
            // p22 and s22 pass 5 and 7 as the first border number, and these are the only border
            // calls in Init where that number is not 0. Their second number, 12, is the same as in
            // the other p border calls.
            TopBorder("p22", 5, 12, 1, 3, C.Black);
            BottomBorder("p22", 5, 12, 1, 3, 0, C.Black);

            SeparatorBeforeFirstColumn("s00", false);

            SeparatorBeforeFirstColumn("s22", false);
            FormatRow("s22", 4, 0, 0, 3, 3, F.CourierNew12, C.Black);
            TopBorder("s22", 7, 12, 1, 3, C.Black);
            BottomBorder("s22", 7, 12, 1, 3, 0, C.Black);
        }
    }
}

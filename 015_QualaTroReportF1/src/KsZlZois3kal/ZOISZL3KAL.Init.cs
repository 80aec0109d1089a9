/*
 * Sets up the layout of a tabular report by feeding one Init override into ReportBase's setup
 * methods. It calls Rtf many times, grouping the calls under short string keys (x00–x04, p21, p22,
 * P00/p00, p01/P01 through p71, p11, p12). Each call adds one cell definition made of a spec
 * string, a font, an alignment, a flag and three colours. Four page-level calls follow, then
 * FormatRow, TopBorder and BottomBorder attach row-wide settings to the same keys. No state lives
 * here, so the key strings are the only tie between the cell definitions and the row formatting.
 */
using System.Drawing;

namespace QualaTro.Report.F1.KsZlZois3kal
{
    using System.Web;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Net.Mail;
    using QualaTro.Algor;


    public partial class ZOISZL3KAL : ReportBase
    {
        /// <summary>
        /// Runs top to bottom with no branching. All Rtf calls come first, then MarginesInit,
        /// Orientacja, Skala and SeparatorBeforeFirstColumn, then FormatRow and the border calls.
        /// Each key's row-level calls therefore come after all of that key's Rtf calls. Keeping
        /// that order means new code does not depend on whether ReportBase accepts row settings for
        /// a key it has not yet seen.
        /// </summary>
        public override void Init()
        {
            // The x00 to x04 keys each get exactly three Rtf calls, always with the specs 37X, 5X
            // and 43X in that order. Between these keys only the alignment and, for x04, the flag
            // change. The third argument of each x row's border calls is 3, which matches these
            // three calls, so adding a cell here breaks that match.
            Rtf("x00","37X",Fonts.Arial10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x00","5X",Fonts.Arial10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x00","43X",Fonts.Arial10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

            // x01 repeats x00's specs, colours and flag and changes only the alignment to
            // TopCenter on all three cells.
            Rtf("x01","37X",Fonts.Arial10,Alignment.TopCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x01","5X",Fonts.Arial10,Alignment.TopCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x01","43X",Fonts.Arial10,Alignment.TopCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

            // From x02 on, the three cells no longer share one alignment. Here the first is
            // TopRight, the second TopCenter and the third MiddleCenter.
            Rtf("x02","37X",Fonts.Arial10,Alignment.TopRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x02","5X",Fonts.Arial10,Alignment.TopCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x02","43X",Fonts.Arial10,Alignment.MiddleCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

            // x03 matches x02 except that its third cell is TopRight instead of MiddleCenter.
            Rtf("x03","37X",Fonts.Arial10,Alignment.TopRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x03","5X",Fonts.Arial10,Alignment.TopCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x03","43X",Fonts.Arial10,Alignment.TopRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

            // x04 is the only x key that passes false as the fifth argument, on all three of its
            // cells. It is also the key given to SeparatorBeforeFirstColumn further down.
            Rtf("x04","37X",Fonts.Arial10,Alignment.TopRight,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x04","5X",Fonts.Arial10,Alignment.MiddleCenter,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x04","43X",Fonts.Arial10,Alignment.MiddleCenter,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

            // p21 and p22 both get ten calls with the same spec sequence: 18X, 35X, 13X twice,
            // then 14X six times. The flag alternates false/true across the last eight cells. Each
            // p and P key below also gets ten calls, the same count as the second argument 10 in
            // their border calls. A change to one key's count breaks that match.
            Rtf("p21","18X",Fonts.Verdana9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","35X",Fonts.Verdana9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // The same spec string 13X appears twice in a row but with different alignment and
            // flag. The duplicate is deliberate per call, not a repeated definition to merge. The
            // following 14X pairs follow the same false-TopRight, true-MiddleCenter pattern.
            Rtf("p21","13X",Fonts.Verdana9,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // In p21 the paired cells differ in alignment: each false cell is TopRight and each
            // true cell MiddleCenter. p22 below keeps the pairing but sets every cell to
            // TopCenter.
            Rtf("p21","13X",Fonts.Verdana9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","14X",Fonts.Verdana9,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","14X",Fonts.Verdana9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","14X",Fonts.Verdana9,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","14X",Fonts.Verdana9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","14X",Fonts.Verdana9,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","14X",Fonts.Verdana9,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

            // p22 mirrors p21 cell for cell in spec, font, flag and colour. Only the alignment
            // differs, since every cell is TopCenter here.
            Rtf("p22","18X",Fonts.Verdana9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","35X",Fonts.Verdana9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","13X",Fonts.Verdana9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","13X",Fonts.Verdana9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","14X",Fonts.Verdana9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","14X",Fonts.Verdana9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","14X",Fonts.Verdana9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","14X",Fonts.Verdana9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","14X",Fonts.Verdana9,Alignment.TopCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","14X",Fonts.Verdana9,Alignment.TopCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


            // P00 and p00 differ only in the case of the key and get identical arguments on every
            // call. They are passed as two distinct strings, so editing one does not change the
            // other. The spec sequence is 19X, 33X, 13X, 14X, then six 15X, all in Tahoma7 and
            // MiddleCenter.
            Rtf("P00","19X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P00","33X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P00","13X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P00","14X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P00","15X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P00","15X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P00","15X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P00","15X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // This ninth cell is the only P00 cell with the flag false. The same position in p00
            // below is also false, so both keys keep the exception in the same place.
            Rtf("P00","15X",Fonts.Tahoma7,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P00","15X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

            // p00 is a case-variant copy of P00 above; each of its ten calls repeats P00's call at
            // the same position.
            Rtf("p00","19X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","33X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","13X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","14X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","15X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","15X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","15X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","15X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","15X",Fonts.Tahoma7,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","15X",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

            // p01 opens with two spec cells, 22Z in Arial8 and 37Y in Tahoma7, followed by eight
            // numeric format cells. The numeric keys p01, P01, p02, P02, p03, P03, p41, p42 and
            // p71 all keep this two-plus-eight shape, differing mainly in colour.
            Rtf("p01","22Z",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","37Y",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // The spec has three semicolon-separated sections like a .NET custom numeric format:
            // positive, negative and zero. The zero section is a single space, so a zero value, if
            // formatted with this pattern, prints blank rather than 0.00. Under .NET rules, for
            // example, 1234567.891 gives 1 234 567.89 and -1234567.891 gives -1 234 567.89, with
            // the spaces acting as literal group separators.
            Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // Across the eight numeric cells the flag alternates false, true, false, true. This
            // matches the false/true alternation of the header cells in p21 and p22 at the same
            // positions.
            Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

            // P01 takes p01's arguments unchanged on every call; the two keys differ only in the
            // case of the key string.
            Rtf("P01","22Z",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","37Y",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

            // p02 colours its first spec cell and all eight numeric cells DarkBlue in the first
            // two colour arguments. The third colour stays White, as it does in every call in this
            // method.
            Rtf("p02","22Z",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
            // This 37Y cell stays Black although the rest of p02 is DarkBlue. The same split, with
            // a Black 37Y cell, appears in P02, p41 and p42.
            Rtf("p02","37Y",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
            Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
            Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
            Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
            Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
            Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
            Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
            Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);

            // P02 follows p02's layout but uses DarkMagenta where p02 uses DarkBlue. Unlike the
            // p01/P01 pair, these two case-variant keys are not identical.
            Rtf("P02","22Z",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
            Rtf("P02","37Y",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
            Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
            Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
            Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
            Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
            Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
            Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
            Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);

            // p03 is Maroon throughout, including the 37Y cell, which sets it apart from p02, P02,
            // p41 and p42.
            Rtf("p03","22Z",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            // The 37Y cell is Maroon here, while in p02 it keeps Black.
            Rtf("p03","37Y",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);

            // P03 repeats p03 call for call, with Maroon on every cell including 37Y.
            Rtf("P03","22Z",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("P03","37Y",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);


            // p41 and p42 share identical Rtf arguments, Green with a Black 37Y cell. Their
            // FormatRow calls differ in the second argument, 2 versus 1.
            Rtf("p41","22Z",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
            // The 37Y spec cell keeps Black, as in p02 and P02, while the rest of the row is
            // Green.
            Rtf("p41","37Y",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Green,KnownColor.Green,KnownColor.White);

            // p42 duplicates p41 call for call; to change one without the other, edit both groups
            // deliberately.
            Rtf("p42","22Z",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p42","37Y",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
            Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Green,KnownColor.Green,KnownColor.White);



            // p11 and p12 switch both spec cells and all numeric cells to Tahoma8. Their second
            // spec is 35X rather than the 37Y used by the p01-style keys, and the first is 19X
            // rather than 22Z.
            Rtf("p11","19X",Fonts.Tahoma8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p11","35X",Fonts.Tahoma8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // This numeric pattern has one more leading digit placeholder than the p01-style
            // pattern, six #s instead of five. Under .NET custom format rules the leftmost
            // placeholder absorbs any extra digits, so the extra # adds no more than one leading
            // position and neither pattern truncates large values.
            Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

            // p12 duplicates p11 call for call; their FormatRow calls differ only in the second
            // argument, 2 for p11 and 1 for p12.
            Rtf("p12","19X",Fonts.Tahoma8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p12","35X",Fonts.Tahoma8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

            // p71 has the two-plus-eight shape of p01 in Black, but its second spec is 42Z in
            // Tahoma7 instead of 37Y.
            Rtf("p71","22Z",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // 42Z appears nowhere else in this method; every other numeric key uses 37Y or 35X
            // here.
            Rtf("p71","42Z",Fonts.Tahoma7,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.TopRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


            // Page-level settings run once between the cell definitions and the row formatting,
            // using the inherited methods under their own names and with the literal values shown.
            MarginesInit(2,5,2,2);
            Orientacja(false);
            Skala(100,100);
            // Applies to x04 only, passing false; no other key gets this call.
            SeparatorBeforeFirstColumn("x04",false);

            // x rows use the eight-argument FormatRow with a trailing DarkSlateGray colour, while
            // the p and P rows below use the seven-argument form without a colour. For x01 the
            // five integers are 4, 0, 5, 4, 2.
            FormatRow("x01"   , 4 , 0 , 5 , 4 , 2 ,Fonts.CourierNew10,KnownColor.DarkSlateGray );
            // The 0 and 3 in the second and third positions match the three cells defined for each
            // x key, as 0 and 10 match the ten cells of each p and P key below.
            TopBorder("x01" , 0 , 3 , 1 , 4 , KnownColor.DarkSlateGray );
            // BottomBorder takes one more integer than TopBorder; for x01 and x04 it is 0.
            BottomBorder("x01" , 0 , 3 , 1 , 2 , 0 , KnownColor.DarkSlateGray );
            // x02 and x03 get all-zero integers except the third, which is 5, the same third value
            // every x row uses. Neither gets a TopBorder or BottomBorder call here.
            FormatRow("x02"   , 0 , 0 , 5 , 0 , 0 ,Fonts.CourierNew10,KnownColor.DarkSlateGray );
            FormatRow("x03"   , 0 , 0 , 5 , 0 , 0 ,Fonts.CourierNew10,KnownColor.DarkSlateGray );
            // x04 shares x01's third and fifth values, 5 and 2, but has 1 and 0 where x01 has 4
            // and 4. x04 also gets a bottom border and no top border.
            FormatRow("x04"   , 1 , 0 , 5 , 0 , 2 ,Fonts.CourierNew10,KnownColor.DarkSlateGray );
            // Same bottom-border arguments as x01, giving the two x rows matching lower rules in
            // DarkSlateGray.
            BottomBorder("x04" , 0 , 3 , 1 , 2 , 0 , KnownColor.DarkSlateGray );



            // The p and P rows all take CourierNew12 here, even though their cells were defined in
            // Arial8, Tahoma7, Tahoma8 or Verdana9. Row font and cell font are set separately.
            FormatRow("p21"   ,    2 , 0 , 0 , 2 , 0 ,Fonts.CourierNew12 );
            // p22 is the only key with a nonzero last integer, 5, in its FormatRow call; p21 has 2
            // in that position's neighbour instead.
            FormatRow("p22"   ,    1 , 0 , 0 , 0 , 5 ,Fonts.CourierNew12 );
            // p01, p02, p71, p11 and p12 share the same last four integers, 0, 0, 1, 1, differing
            // only in the first integer.
            FormatRow("p01" ,      1 , 0 , 0 , 1 , 1 ,Fonts.CourierNew12 );



            // p02 takes p01's FormatRow values exactly.
            FormatRow("p02" , 1 , 0 , 0 , 1 , 1 ,Fonts.CourierNew12 );
            // p03, p41 and p42 use 3, 3 in the last two positions where p01 and p02 use 1, 1. p03
            // also starts with 0 rather than 1.
            FormatRow("p03" , 0 , 0 , 0 , 3 , 3 ,Fonts.CourierNew12 );


            // p41 and p42 differ only in the first integer, 2 versus 1, the same split as p11
            // versus p12 below.
            FormatRow("p41" , 2 , 0 , 0 , 3 , 3 ,Fonts.CourierNew12 );
            FormatRow("p42" , 1 , 0 , 0 , 3 , 3 ,Fonts.CourierNew12 );
            FormatRow("p71" , 1 , 0 , 0 , 1 , 1 ,Fonts.CourierNew12 );
            // p11 and p12 mirror p41 and p42's first-integer split, 2 then 1, while keeping the 1,
            // 1 ending of p01.
            FormatRow("p11" , 2 , 0 , 0 , 1 , 1 ,Fonts.CourierNew12 );
            FormatRow("p12" , 1 , 0 , 0 , 1 , 1 ,Fonts.CourierNew12 );


            // p21 gets 2, 2 in its top border's last two integers and 1, 0 in its bottom border.
            // p22 reverses this with 1, 0 on top and 2, 2 below, so the pair's outer edges use the
            // larger values.
            TopBorder("p21"  , 0 , 10 , 2 , 2 , KnownColor.Black );
            // The extra BottomBorder integer is 0 for p21 and p22.
            BottomBorder("p21"  , 0 , 10 , 1 , 0 , 0 , KnownColor.Black );
            // Top of p22 uses the same 1, 0 as the bottom of p21 directly above.
            TopBorder("p22"  , 0 , 10 , 1 , 0 , KnownColor.Black );
            // Bottom of p22 takes the 2, 2 values that p21 uses on top.
            BottomBorder("p22"  , 0 , 10 , 2 , 2 , 0 , KnownColor.Black);

            // The numeric rows p01 and p02 use 1, 1 on both borders. p41 and p42 below use 1, 3.
            TopBorder("p01" , 0 , 10 , 1 , 1 , KnownColor.Black );
            // The extra BottomBorder integer is 15 for p01, p02, p71, P01 and P02 and 0 for every
            // other key. Changing it on one of these rows sets it apart from its siblings.
            BottomBorder("p01" , 0 , 10 , 1 , 1 , 15 , KnownColor.Black );
            TopBorder("p02" , 0 , 10 , 1 , 1 , KnownColor.Black );
            BottomBorder("p02" , 0 , 10 , 1 , 1 , 15 , KnownColor.Black );
            TopBorder("p03" , 0 , 10 , 1 , 1 , KnownColor.Black );
            // p03 ends its bottom border with 0 where p01 and p02 use 15, though its other border
            // values match theirs.
            BottomBorder("p03" , 0 , 10 , 1 , 1 , 0 , KnownColor.Black );
            // p41 and p42 take 3 as the fourth integer on both borders, matching the 3, 3 ending
            // of their FormatRow calls.
            TopBorder("p41" , 0 , 10 , 1 , 3 , KnownColor.Black );
            BottomBorder("p41" , 0 , 10 , 1 , 3 , 0 , KnownColor.Black );
            TopBorder("p42" , 0 , 10 , 1 , 3 , KnownColor.Black );
            BottomBorder("p42" , 0 , 10 , 1 , 3 , 0 , KnownColor.Black );
            // p71 uses the same border values as p01, including 15 on the bottom.
            TopBorder("p71" , 0 , 10 , 1 , 1 , KnownColor.Black );
            BottomBorder("p71" , 0 , 10 , 1 , 1 , 15 , KnownColor.Black );
            // p11 and p12 use 1, 1 on both borders with a trailing 0, like p03.
            TopBorder("p11" , 0 , 10 , 1 , 1 , KnownColor.Black );
            BottomBorder("p11" , 0 , 10 , 1 , 1 , 0 , KnownColor.Black );
            TopBorder("p12" , 0 , 10 , 1 , 1 , KnownColor.Black );
            BottomBorder("p12" , 0 , 10 , 1 , 1 , 0 , KnownColor.Black );


            // P01, P02 and P03 get their row settings after the lowercase keys and with mostly
            // zero integers. Only P02 and P03 carry a 1 in the fourth position. Their cells are
            // defined like p01 to p03, but their row formatting is not.
            FormatRow("P01" , 0 , 0 , 0 , 0 , 0 , Fonts.CourierNew12 );
            FormatRow("P02" , 0 , 0 , 0 , 1 , 0 , Fonts.CourierNew12 );
            FormatRow("P03" , 0 , 0 , 0 , 1 , 0 , Fonts.CourierNew12 );
            // The P keys' borders use 1, 0 for the last two integers, where the lowercase p01 to
            // p03 use 1, 1.
            TopBorder("P01" , 0 , 10 , 1 , 0 , KnownColor.Black );
            // As with p01 and p02, P01 and P02 end their bottom border with 15.
            BottomBorder("P01" , 0 , 10 , 1 , 0 , 15 , KnownColor.Black );
            TopBorder("P02" , 0 , 10 , 1 , 0 , KnownColor.Black );
            BottomBorder("P02" , 0 , 10 , 1 , 0 , 15 , KnownColor.Black );
            TopBorder("P03" , 0 , 10 , 1 , 0 , KnownColor.Black );
            // P03 ends its bottom border with 0, matching p03 rather than P01 and P02.
            BottomBorder("P03" , 0 , 10 , 1 , 0 , 0 , KnownColor.Black );
        }   
    } // public class ZOISZL3KAL : ReportBase
} // namespace QualaTro.Report.F1.KsZlZois3kal

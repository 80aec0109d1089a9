/*
 * Init lays out this report's table rows by registering column formats under short row keys, and
 * then row-level settings for those keys. Each key set up here gets five Rtf calls in a row, one
 * per column. For p01 and P01 the trailing comments name the columns as sequence number, code and
 * three quantities. After the columns come sheet size and scale, then separators, row formats and
 * top and bottom borders for some of the keys.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK3 : ReportBase
    {
        /// <summary>
        /// Every call takes literal arguments and nothing branches, so the layout is the same on
        /// each run and changes only when these literals change.
        /// </summary>
        public override void Init()
        {
            //Formatki wierszy z nagłówkami
            Rtf("p21", "3X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "48X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p21 only the last column passes true as the fifth argument; the first four pass
            // false.
            Rtf("p21", "13X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 repeats p21's five column entries exactly; the two keys differ only later, in
            // the second argument of FormatRow.
            Rtf("p22", "3X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "48X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 passes true as the fifth argument for all five columns, unlike the header keys
            // p21 and p22.
            Rtf("p00", "3X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "48X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //ge1-numer porzatkowy
            Rtf("p01", "48Y", Fonts.Tahoma10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //kod
            // The three quantity columns of p01 share one numeric pattern, Tahoma9 and right
            // alignment.
            Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //sztuki
            Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //sztuki
            Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //sztuki
            Rtf("p02", "3X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //ge1-numer porzatkowy
            // p02 takes "43X" in bold for its second column where p01 has "48Y", and its three
            // quantity columns use bold Tahoma9.
            Rtf("p02", "43X", Fonts.Tahoma10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //kod
            Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //sztuki
            Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //sztuki
            Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //sztuki
            // P00 differs from p00 only by letter case, yet it uses 11X/12X/12X where p00 uses
            // 12X/13X/13X for the last three columns. Before merging or renaming either key, check
            // how ReportBase compares keys.
            Rtf("P00", "3X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "48X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "11X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "3X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //ge1-numer porzatkowy
            // P01 uses "49Y" for the code column, where p01 has "48Y".
            Rtf("P01", "49Y", Fonts.Tahoma10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //kod
            Rtf("P01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //sztuki
            // The last two P01 quantity columns use "# ### ## " instead of "# ### ##0.00", so
            // their pattern has no decimal part.
            Rtf("P01", "# ### ## ", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //sztuki
            Rtf("P01", "# ### ## ", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //sztuki

            //Rozmiar arkusza
            Rozmiar(0, 0);
            //Skala - rozmiar czcionek w procentach
            Skala(100, 100);
            // Only the data keys p01, p02 and P01 get this call, each with false; no header key
            // gets it in this method.
            SeparatorBeforeFirstColumn("p01", false);
            SeparatorBeforeFirstColumn("p02", false);
            SeparatorBeforeFirstColumn("P01", false);
            // The four FormatRow calls here share every argument except the second, which is 2, 1,
            // 0 and 2 for p21, p22, p01 and p02.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black); //header 4
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black); //header 4 int
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black); //p2
            FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black); //p2 int
                                                                                   //pogrubienie kreski nad dokumentem
            TopBorder("p21", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("p21", 0, 5, 1, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("p22", 0, 5, 1, 2, 0, KnownColor.Black);
            TopBorder("p01", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("p01", 0, 5, 1, 2, 0, KnownColor.Black);
            // P01 passes 5 as the third argument, where every other FormatRow call here passes 0.
            FormatRow("P01", 0, 0, 5, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P01", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("P01", 0, 5, 1, 2, 0, KnownColor.Black);
            // p02's top border is the only border call whose first numeric argument is 2 rather
            // than 0; its bottom border matches the other keys.
            TopBorder("p02", 2, 5, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 5, 1, 2, 0, KnownColor.Black);
        }
    }
}

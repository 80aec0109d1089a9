#pragma warning disable 1591
namespace QualaTro.Report.F1.KsWalutowe2
{
    using System.Drawing;
    using QualaTro.Algor;

    public partial class BOWAL : ReportBase
    {
        /// <summary>
        /// Overrides the ReportBase hook with a fixed sequence of calls and no branching, so every
        /// run registers exactly the same styles, page settings and borders in the same order.
        /// </summary>
        public override void Init()
        {
            // The x00–x04 keys each get three Rtf calls with the specs 37X, 5X and 43X, font
            // Tahoma10 and the colours DarkSlateGray, DarkSlateGray, White; x00 uses Left
            // alignment for all three.
            Rtf("x00", "37X", Fonts.Tahoma10, Algor.Alignment.Left,
                true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Algor.Alignment.Left,
                true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Algor.Alignment.Left,
                true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 repeats the x00 triple with every alignment switched to Center; x01 is also the
            // only key in this group that later gets both a top and a bottom border.
            Rtf("x01", "37X", Fonts.Tahoma10, Algor.Alignment.Center,
                true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Algor.Alignment.Center,
                true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Algor.Alignment.Center,
                true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 mixes alignments across its three specs, Right, Center and Left in that order,
            // so the 37X and 43X entries are aligned toward the 5X entry between them.
            Rtf("x02", "37X", Fonts.Tahoma10, Algor.Alignment.Right,
                true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Algor.Alignment.Center,
                true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Algor.Alignment.Left,
                true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 differs from x02 only in the last entry, which is Right rather than Left.
            Rtf("x03", "37X", Fonts.Tahoma10, Algor.Alignment.Right,
                true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Algor.Alignment.Center,
                true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Algor.Alignment.Right,
                true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only key in the x group whose boolean argument is false on all three
            // calls; the other x keys pass true everywhere.
            Rtf("x04", "37X", Fonts.Tahoma10, Algor.Alignment.Right,
                false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Algor.Alignment.Left,
                false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Algor.Alignment.Left,
                false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 and p22 each register five entries, in the order 15X, 56X, 4X, 15X, 15X, all in
            // Tahoma8 with Black, Black, White; the first three here are Center with true.
            Rtf("p21", "15X", Fonts.Tahoma8, Algor.Alignment.Center,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "56X", Fonts.Tahoma8, Algor.Alignment.Center,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Tahoma8, Algor.Alignment.Center,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The fourth p21 entry is Right with false and the fifth is Left with true, so within
            // p21 only the fourth call passes false.
            Rtf("p21", "15X", Fonts.Tahoma8, Algor.Alignment.Right,
                false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p22 has the same specs and flags as p21, but all five of its entries are Center.
            Rtf("p22", "15X", Fonts.Tahoma8, Algor.Alignment.Center,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "56X", Fonts.Tahoma8, Algor.Alignment.Center,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Tahoma8, Algor.Alignment.Center,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // This entry matches the fourth p21 entry, including the false flag, except that its
            // alignment is Center rather than Right.
            Rtf("p22", "15X", Fonts.Tahoma8, Algor.Alignment.Center,
                false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Tahoma8, Algor.Alignment.Center,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 uses 57X as its second spec where p21 and p22 use 56X, and all five entries are
            // Left with true; p00 gets no FormatRow or border call later in Init.
            Rtf("p00", "15X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "57X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 sets the pattern shared by p01–p06 and P01–P02: a 15X entry, a Y-suffixed middle
            // spec with false, a 4X entry, then two numeric-pattern entries whose flags are false
            // and true.
            Rtf("p01", "15X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "57Y", Fonts.Tahoma8, Algor.Alignment.Left,
                false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            // The braced text reads as a three-section .NET custom numeric format (positive;
            // negative with a leading minus; zero). Its zero section is a single space, so if it
            // is applied that way a zero amount prints as a blank.
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Algor.Alignment.Right,
                false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Algor.Alignment.Right,
                true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);

            // p02 copies p01 entry for entry, but Black is used where p01 uses Maroon on its 4X
            // and numeric entries.
            Rtf("p02", "15X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "57Y", Fonts.Tahoma8, Algor.Alignment.Left,
                false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Algor.Alignment.Right,
                false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Algor.Alignment.Right,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03, p04 and p05 drop to Tahoma7 and use 55Y as the middle spec instead of 57Y;
            // apart from those two changes they copy p02.
            Rtf("p03", "15X", Fonts.Tahoma7, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "55Y", Fonts.Tahoma7, Algor.Alignment.Left,
                false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Tahoma7, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Algor.Alignment.Right,
                false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Algor.Alignment.Right,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 registers the same cell styles as p03, and the two keys differ only in their
            // FormatRow and border arguments further down.
            Rtf("p04", "15X", Fonts.Tahoma7, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "55Y", Fonts.Tahoma7, Algor.Alignment.Left,
                false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Tahoma7, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Algor.Alignment.Right,
                false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Algor.Alignment.Right,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p05 is again identical to p03 at this stage, so any difference between p03, p04 and
            // p05 comes from the later FormatRow and border calls.
            Rtf("p05", "15X", Fonts.Tahoma7, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "55Y", Fonts.Tahoma7, Algor.Alignment.Left,
                false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Tahoma7, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Algor.Alignment.Right,
                false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Algor.Alignment.Right,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p06 returns to Tahoma8 and 57Y and uses DarkBlue for all three colour arguments on
            // every entry.
            Rtf("p06", "15X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p06", "57Y", Fonts.Tahoma8, Algor.Alignment.Left,
                false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p06", "4X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Algor.Alignment.Right,
                false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Algor.Alignment.Right,
                true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

            // P00 registers exactly the same five entries as p00; the keys differ only in the case
            // of the first letter.
            Rtf("P00", "15X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "57X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "4X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "15X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "15X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P01 mirrors p01, Maroon entries included. What sets them apart is the later calls:
            // P01 passes zeros to FormatRow and a 0 fourth argument to its borders.
            Rtf("P01", "15X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "57Y", Fonts.Tahoma8, Algor.Alignment.Left,
                false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "4X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Algor.Alignment.Right,
                false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Algor.Alignment.Right,
                true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);

            // P02 mirrors p02 in the same way, with only its FormatRow and border arguments set
            // differently.
            Rtf("P02", "15X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "57Y", Fonts.Tahoma8, Algor.Alignment.Left,
                false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "4X", Fonts.Tahoma8, Algor.Alignment.Left,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Algor.Alignment.Right,
                false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Algor.Alignment.Right,
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The page-level calls sit between the style registrations and the row formatting, and
            // they take only literal arguments with no key.
            MarginesInit(3, 5, 5, 2);
            Orientacja(false);
            Skala(100, 93);
            // This is the only call in Init that passes x04 with a boolean, and it is given false
            // here.
            SeparatorBeforeFirstColumn("x04", false);

            // FormatRow takes five integers plus a CourierNew font and a colour. Every x key
            // passes 5 as the third integer and every p or P key passes 0, while the other
            // integers vary per key.
            FormatRow("x01", 4, 0, 5, 4, 2,
                Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The second argument of every TopBorder and BottomBorder call equals the number of
            // Rtf entries registered for that key: 3 for x01 and x04, and 5 for each p key.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 share identical FormatRow arguments, and neither gets a border call.
            FormatRow("x02", 0, 0, 5, 0, 0,
                Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0,
                Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // x04 is formatted and then given only a bottom border, with the same BottomBorder
            // arguments as x01.
            FormatRow("x04", 1, 0, 5, 0, 2,
                Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // In the p group only p21, p04 and p05 pass a nonzero first integer to FormatRow.
            FormatRow("p21", 2, 0, 0, 1, 2,
                Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 1, 2,
                Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 1, 1,
                Fonts.CourierNew12, KnownColor.Black);
            // P01 and P02 pass zero for every integer argument of FormatRow, while their lowercase
            // counterparts pass 1 for the last two.
            FormatRow("P01", 0, 0, 0, 0, 0,
                Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 0, 0, 0, 1, 1,
                Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P02", 0, 0, 0, 0, 0,
                Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 0, 0, 0, 0, 0,
                Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 2, 0, 0, 2, 2,
                Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 1, 0, 0, 2, 2,
                Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 0, 0, 0, 1, 1,
                Fonts.CourierNew12, KnownColor.Black);

            // Every p-group key that is formatted gets a matching TopBorder and BottomBorder pair,
            // and within each pair the fourth argument is the same on both calls.
            TopBorder("p21", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("p21", 0, 5, 1, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("p22", 0, 5, 1, 2, 0, KnownColor.Black);
            // p01 uses 1 as the fourth argument on both of its borders, where p21 and p22 use 2.
            TopBorder("p01", 0, 5, 1, 1, KnownColor.Black);
            BottomBorder("p01", 0, 5, 1, 1, 0, KnownColor.Black);
            // P01 and P02 pass 0 as the fourth argument to both of their border calls.
            TopBorder("P01", 0, 5, 1, 0, KnownColor.Black);
            BottomBorder("P01", 0, 5, 1, 0, 0, KnownColor.Black);
            TopBorder("p02", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 5, 1, 2, 0, KnownColor.Black);
            TopBorder("P02", 0, 5, 1, 0, KnownColor.Black);
            BottomBorder("P02", 0, 5, 1, 0, 0, KnownColor.Black);
            // p03 also uses 0 as the fourth argument on both borders, like the P keys, even though
            // its Rtf entries match p04 and p05, which use 1.
            TopBorder("p03", 0, 5, 1, 0, KnownColor.Black);
            BottomBorder("p03", 0, 5, 1, 0, 0, KnownColor.Black);
            TopBorder("p04", 0, 5, 1, 1, KnownColor.Black);
            BottomBorder("p04", 0, 5, 1, 1, 0, KnownColor.Black);
            TopBorder("p05", 0, 5, 1, 1, KnownColor.Black);
            BottomBorder("p05", 0, 5, 1, 1, 0, KnownColor.Black);
            TopBorder("p06", 0, 5, 1, 2, KnownColor.Black);
            // p06's bottom border is the only BottomBorder call whose first and fifth arguments
            // are nonzero (both 2); every other call here passes 0 for both.
            BottomBorder("p06", 2, 5, 1, 2, 2, KnownColor.Black);
        }
    }
}
#pragma warning restore 1591

/*
 * Sets up the layout of the ZASWPRAC2 report when Init runs. A series of Rtf calls declares
 * entries, in order, for the ids p00, p01, p02, p21 and p22, each with a width string, font,
 * alignment, draw flag and line, border and background colours. The base class then gets Rozmiar
 * and Skala settings. The same ids are passed to SeparatorBeforeFirstColumn, FormatRow, TopBorder
 * and BottomBorder. Ids are plain string literals, so a rename must be made in every call that
 * uses it.
 */
using System.Drawing;
using QualaTro.Algor;
using System.Security.Principal;

using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWPRAC2 : ReportBase
    {
        /// <summary>
        /// Every argument here is a literal, so Init produces the same layout each time and reads
        /// no report data.
        /// </summary>
        override public void Init()
        {
/*-----------  1 ---------------*/
            Rtf("p00", "121X", Fonts.CourierNew10, Alignment.BottomRight, Draw: true, Line: KnownColor.Red, Border: KnownColor.Red, Back: KnownColor.White);
/*-----------  1 ---------------*/
            Rtf("p01", "112X", Fonts.CourierNew10, Alignment.BottomCenter, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            // p02 repeats p01's width string, alignment and colours, and differs only in its bold
            // font.
            Rtf("p02", "112X", Fonts.CourierNew10Bold, Alignment.BottomCenter, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
/*-----------  2 ---------------*/
            Rtf("p21", "4X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            // The p21 group makes eleven calls under one id. p22 below repeats the same width
            // strings position by position, except at positions seven to nine, so a change in one
            // group usually needs matching in the other.
            Rtf("p21", "2X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p21", "38X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            // These two p21 entries are the only ones in the file with Draw: false; the first is
            // MiddleLeft and the second BottomLeft.
            Rtf("p21", "9X", Fonts.Arial8, Alignment.MiddleLeft, Draw: false, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.BottomLeft, Draw: false, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.BottomLeft, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p21", "8X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p21", "8X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
/*-----------  3 ---------------*/
            Rtf("p22", "4X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p22", "38X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            // Where p21 has its three 9X entries, p22 uses the pattern string Add.MM.yyyy instead,
            // centred at the bottom and drawn.
            Rtf("p22", "Add.MM.yyyy", Fonts.Arial8, Alignment.BottomCenter, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p22", "Add.MM.yyyy", Fonts.Arial8, Alignment.BottomCenter, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p22", "Add.MM.yyyy", Fonts.Arial8, Alignment.BottomCenter, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial8, Alignment.BottomRight, Draw: true, Line: KnownColor.Black, Border: KnownColor.Black, Back: KnownColor.White);


            base.Rozmiar(0, 0);
            base.Skala(1, 100);

            // Only p00, p01 and p02 get this call; p21 and p22 are left as they are.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p01", false);
            SeparatorBeforeFirstColumn("p02", false);

            // Every FormatRow call uses CourierNew12 and black. p01 and p21 share the trailing 2,
            // 2 while p02 uses 3, 5, and the second argument is 2 for p21 and 1 for p22. p00 gets
            // no FormatRow call.
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 0, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 0, 1, 2, 0, KnownColor.Black);

            // p02's border calls use 1, 4 and 2, 4 where p01 uses 0, 2 and 1, 2.
            TopBorder("p02", 0, 0, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 0, 2, 4, 0, KnownColor.Black);

            // The 11 here equals the number of Rtf calls made for p21 above and for p22. p21 and
            // p22 receive identical border arguments.
            TopBorder("p21", 0, 11, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 11, 2, 2, 0, KnownColor.Black);

            TopBorder("p22", 0, 11, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 11, 2, 2, 0, KnownColor.Black);
        }
    }
}

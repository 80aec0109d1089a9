/*
 * Lays out a report's rows through repeated calls into the base class, and provides two drawing
 * steps that share the position field p. Init calls Rtf under keys p00 to p05, each call with a
 * format, font, alignment and colours. It then sets row formatting and top and bottom borders for
 * keys p01 through p05. A15 starts a new page and sets p to 55. A19 then adds 5 to p before each
 * of its linie Draw calls, so calling A15 first makes the drawn lines start from a known offset.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrSwiadPracy
    {
    public partial class SWIADPRACY : ReportBase
        {
        public void A15()
            {
            NowaStrona();
            // Because p is assigned after NowaStrona, any value the page change leaves in p is
            // replaced by 55, and A19 continues from here.
            p = 55;
            }
        public void A19()
            {
            int s;
            // The loop runs linie times and s only counts the passes; if linie is below 1, nothing
            // is drawn and p keeps its value.
            for (s = 1; s <= linie; s = s + 1)
              {
              // p grows before each draw, so the first line lands 5 past the start: from p = 55
              // with linie = 3, the draws use 60, 65 and 70, and p ends at 70.
              p = p + 5;
              // Every argument except p is fixed, so the drawn lines differ only in the position
              // passed as the tenth argument.
              Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 0, p, 0);
              }
            }
        public override void Init()
            {
            // p00 gets a single Rtf call with red colours, unlike the black cells below, and has
            // no FormatRow or border call later.
            Rtf("p00", "90X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // Each of the keys p01 to p05 receives exactly five consecutive Rtf calls.
            Rtf("p01", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p04 and p05 the first call keeps a width format ("17X", "16X") and the four after
            // it take the numeric pattern. In the .NET custom numeric layout, that pattern's three
            // semicolon-separated sections are positive, negative and zero, and the zero section
            // is a single space.
            Rtf("p04", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "16X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rozmiar(0, 0);
            MarginesInit(2, 0, 5, 2);
            // Each of p01 to p05 gets one FormatRow call, all with CourierNew12 and black,
            // differing only in their numeric arguments.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            // Borders come as a top and bottom pair for each key. p02 alone passes 0 instead of 5
            // as the second argument. p01 uses 0 and 2 on top and 1 and 2 on the bottom, where the
            // others use 1 and 4, then 2 and 4.
            TopBorder("p01", 0, 5, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 5, 1, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 0, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 0, 2, 4, 0, KnownColor.Black);
            TopBorder("p03", 0, 5, 1, 4, KnownColor.Black);
            BottomBorder("p03", 0, 5, 2, 4, 0, KnownColor.Black);
            TopBorder("p04", 0, 5, 1, 4, KnownColor.Black);
            BottomBorder("p04", 0, 5, 2, 4, 0, KnownColor.Black);
            TopBorder("p05", 0, 5, 1, 4, KnownColor.Black);
            BottomBorder("p05", 0, 5, 2, 4, 0, KnownColor.Black);
            }
        }
    }

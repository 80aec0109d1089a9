/*
 * Init registers layout settings through calls keyed by row names n00, n21, n01 and n10, then
 * applies page-level settings and row formatting and borders that reuse those same keys. Each of
 * n00, n21 and n01 gets nine Rtf entries in the same column order, and n10 gets one.
 */
using System.Dynamic;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsAnalizaPk
{
    public partial class ANALIZAPK : ReportBase
    {
        public override void Init()
        {
            // n00 uses the sequence 5X, 3X, 4X, 5X, 4X, 6X, 4X, 14X, 14X, with Prawo throughout.
            // n21 below repeats it exactly, so keeping the two rows alike means editing both
            // blocks in step.
            Rtf("n00", "5X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "3X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "4X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "5X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "4X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "6X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "4X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "14X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "14X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n21", "5X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n21", "3X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n21", "4X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n21", "5X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n21", "4X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n21", "6X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n21", "4X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n21", "14X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n21", "14X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n01 starts with the same second-argument values as n00 and n21. It departs from them
            // in its fourth, sixth, eighth and ninth entries.
            Rtf("n01", "5X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "3X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "4X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This entry and the sixth n01 entry use Lewo where the matching n00 and n21 entries
            // use Prawo.
            Rtf("n01", "5X", Fonts.Arial9, Alignment.Lewo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "4X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "6X", Fonts.Arial9, Alignment.Lewo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "4X", Fonts.Arial9, Alignment.Prawo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last two n01 entries take a braced numeric pattern with Tahoma10. Read as a .NET
            // custom format, its three sections cover positive, negative and zero, and the zero
            // section is a single space. So 0 would print as blank, while -1234.5 would keep its
            // minus sign.
            Rtf("n01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma10, Alignment.Lewo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma10, Alignment.Lewo, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n10 has a single entry and is the only call passing false for the boolean argument.
            Rtf("n10", "2X", Fonts.Arial9, Alignment.Srodek, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These four page-level calls take no row key.
            Rozmiar(0, 0);
            Orientacja(true);
            Podajnik(1);
            Skala(100, 100);
            SeparatorBeforeFirstColumn("n10", false);
            // The three FormatRow calls differ only in their second argument: 4 for n21, 1 for n01
            // and 0 for n10. n00 gets no FormatRow call.
            FormatRow("n21", 4, 0, 40, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("n01", 1, 0, 40, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("n10", 0, 0, 40, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // n21 and n01 get top and bottom borders with identical arguments except the third,
            // which is 2 for n21 and 1 for n01.
            TopBorder("n21", 0, 9, 2, 3, KnownColor.Black);
            BottomBorder("n21", 0, 9, 2, 3, 0, KnownColor.Black);
            TopBorder("n01", 0, 9, 1, 3, KnownColor.Black);
            BottomBorder("n01", 0, 9, 1, 3, 0, KnownColor.Black);
        }
    }
}

/*
 * Init registers entries for four row keys through base-class helpers, then sets page options, row
 * formats and borders. Keys n00, n21 and n01 each get nine entries with matching width strings in
 * the same order, while n10 gets one.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsAnalizaPk
{
    public partial class ANALIZAPKKAL:ReportBase
    {
        
        public override void Init()
        {
            // The width strings repeat position for position under n21 and n01, which keeps the
            // entries in step.
            Rtf("n00", "5X");
            Rtf("n00", "3X");
            Rtf("n00", "4X");
            Rtf("n00", "5X");
            Rtf("n00", "4X");
            Rtf("n00", "6X");
            Rtf("n00", "4X");
            Rtf("n00", "14X");
            Rtf("n00", "14X");

            Rtf("n21", "5X");
            Rtf("n21", "3X");
            Rtf("n21", "4X");
            Rtf("n21", "5X");
            Rtf("n21", "4X");
            Rtf("n21", "6X");
            Rtf("n21", "4X");
            Rtf("n21", "14X");
            Rtf("n21", "14X");

           

            //--registros======================================================================================================
            Rtf("n01", "5X");
            Rtf("n01", "3X");
            Rtf("n01", "4X");
            // Unlike the other keys, n01 right-aligns its fourth and sixth entries and gives its
            // last two entries numeric patterns in Tahoma10.
            Rtf("n01", "5X", a: Alignment.Right);
            Rtf("n01", "4X");
            Rtf("n01", "6X", a: Alignment.Right);
            Rtf("n01", "4X");
            Rtf("n01", "{###### ### ##0.00;-###### ### ##0.00; }", font: Fonts.Tahoma10, a: Alignment.Right);
            Rtf("n01", "{###### ### ##0.00;-###### ### ##0.00; }", font: Fonts.Tahoma10, a: Alignment.Right);

            //--pozycje typowego wiersza
            Rtf("n10", "2X", Fonts.Arial9, Alignment.Left, false);

            Rozmiar(0,0);
            Orientacja(true);
            Podajnik(1);
            Skala(100,100);

            SeparatorBeforeFirstColumn("n10", false);

            FormatRow("n21", 4, 0, 40, 3, 3);
            FormatRow("n01", 1, 0, 40, 3, 3);
            FormatRow("n10", 0, 0, 40, 3, 3);

            // The 9 here equals the number of entries registered for n21, and n01 uses the same
            // span.
            TopBorder("n21", 0, 9, (2), 3);

            BottomBorder("n21", 0, 9, (2), 3, 0);

            TopBorder("n01", 0, 9, (1), 3);

            BottomBorder("n01", 0, 9, (1), 3, 0);


        }
    }
}

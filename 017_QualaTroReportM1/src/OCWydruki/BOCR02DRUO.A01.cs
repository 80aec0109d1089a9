/*
 * Draws a fixed declaration page in Polish: a centred title followed by left-aligned text lines
 * and a signature line. Each line is placed by advancing the vertical position y, which is
 * declared outside this file, so the order of the Draw calls sets the order on the page.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    /// <summary>
    /// Oświadczenie
    /// </summary>
    public partial class BOCR02DRUO: ReportBase
    {
        /// <summary>
        /// Druk Oświadczenie
        /// </summary>
        public void A01()
        {
            // Every later line is placed relative to this starting row, so changing it moves the
            // whole block.
            y = 80;
            // Centres the title on a page 210 units wide: the measured width is rounded by ToInt,
            // subtracted from 210 and halved. For example, a width of 31 gives 89.5, because the
            // 2d divisor keeps the result fractional. The font, size and flag match the Draw call
            // so the measured width fits the drawn text.
            x = (210 - ToInt(LengthText("Oświadczenie", "Verdana", 12, 1))) / 2d;
            Draw("STR", "Oświadczenie", "Verdana", 12, 1, 0, 0, 0, x, y, 0);
            y = y + 20;
            // A paragraph's first line starts at x 15 and its following lines at 10, which gives a
            // first-line indent. Lines step y by 5 and paragraphs by 10.
            Draw("STR", "Oświadczam, że materiał dostarczony do Cynkownia Wzorcowa posiada wszystkie niezbędne otwory", "Verdana", 10, 0, 0, 0, 0, 15, y, 0);
            y = y + 5;
            Draw("STR", "technologiczne i jest przygotowany zgodnie z wymogami normy PN EN ISO 1461 oraz ,,Ogólnymi", "Verdana", 10, 0, 0, 0, 0, 10, y, 0);
            y = y + 5;
            Draw("STR", "Warunkami Wykonania Usługi Cynkowania''(OWWUC). ", "Verdana", 10, 0, 0, 0, 0, 10, y, 0);
            y = y + 10;
            Draw("STR", "Ze względu na specyficzne wymagania zastosowano otwory przelotowe wewnątrz konstrukcji. Zdając", "Verdana", 10, 0, 0, 0, 0, 15, y, 0);
            y = y + 5;
            Draw("STR", "sobie z ryzyka jakie wiąże się z cynkowaniem elementów z niewidocznymi otworami, oświadczam, że", "Verdana", 10, 0, 0, 0, 0, 10, y, 0);
            y = y + 5;
            Draw("STR", "zastosowany w naszej firmie system kontroli, gwarantuje 100% pewności, iż zostały one wykonane we", "Verdana", 10, 0, 0, 0, 0, 10, y, 0);
            y = y + 5;
            Draw("STR", "właściwych miejscach i wymiarach.", "Verdana", 10, 0, 0, 0, 0, 10, y, 0);
            y = y + 10;
            Draw("STR", "W związku z powyższym bierzemy pełną odpowiedzialność finansową i prawną za ewentualne szkody", "Verdana", 10, 0, 0, 0, 0, 15, y, 0);
            y = y + 5;
            Draw("STR", "mogące wyniknąć z faktu braku otworów lub ich niewłaściwego rozmiaru,", "Verdana", 10, 0, 0, 0, 0, 10, y, 0);
            y = y + 5;
            Draw("STR", "przykładowo: ", "Verdana", 10, 0, 0, 0, 0, 10, y, 0);
            y = y + 5;
            // List items start at x 15 to set them off from the body text at 10.
            Draw("STR", "- uszkodzenie elementów infrastruktury produkcyjnej,", "Verdana", 10, 0, 0, 0, 0, 15, y, 0);
            y = y + 5;
            Draw("STR", "- uszkodzenie spawów, rozerwanie konstrukcji w wyniku wybuchu,", "Verdana", 10, 0, 0, 0, 0, 15, y, 0);
            y = y + 5;
            Draw("STR", "- wady powłoki wynikłe z nezatonięcia i złego napowietrzenia,", "Verdana", 10, 0, 0, 0, 0, 15, y, 0);
            y = y + 5;
            Draw("STR", "- wady powłoki na materiale innych kontrahentów cynkowanych na tej samej trawersie.", "Verdana", 10, 0, 0, 0, 0, 15, y, 0);
            // The 40-unit gap leaves blank space between the list and the signature line.
            y = y + 40;
            Draw("STR", " Data i podpis osoby upoważnionej  .............................................", "Verdana", 10, 0, 0, 0, 0, 10, y, 0);
        }
    }
}

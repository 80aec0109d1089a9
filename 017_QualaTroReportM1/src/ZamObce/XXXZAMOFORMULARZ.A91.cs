/*
 * Lays out a one-page order form by calling the inherited Draw method with literal positions: a
 * title, a ruled grid, fixed Polish field labels, and then values read by index from TFirma and
 * TZam. Nothing is computed or branched on, so every item's placement rests on the literal numbers
 * in each call, and labels and values line up only because their coordinates are chosen to match
 * the grid.
 */
namespace QualaTro.Report.M1.ZamObce
{
    using QualaTro.Algor;

    public partial class XXXZAMOFORMULARZ : ReportBase
    {
        /// <summary>
        /// Draws the whole form in one pass with no input checks, so an index missing from TFirma
        /// or TZam fails here rather than leaving a field blank.
        /// </summary>
        public void A91()
        {
            
            Draw("STR", "Formularz zamówienia", "Verdana", 8, 0, 0, 0, 0, 90, 12, 0);
            // Each "LIN" call passes four changing numbers and then the same trailing 100, 100,
            // 100, 0; this one runs from x 10 to 200 at y 20, the top edge matched by the bottom
            // edge at y 240.
            Draw("LIN", 10, 20, 200, 20, 100, 100, 100, 0);
            Draw("LIN", 105, 50, 200, 50, 100, 100, 100, 0);
            Draw("LIN", 10, 60, 200, 60, 100, 100, 100, 0);
            Draw("LIN", 105, 70, 200, 70, 100, 100, 100, 0);
            Draw("LIN", 152, 60, 152, 70, 100, 100, 100, 0);
            Draw("LIN", 105, 90, 200, 90, 100, 100, 100, 0);
            Draw("LIN", 10, 100, 200, 100, 100, 100, 100, 0);
            Draw("LIN", 10, 110, 200, 110, 100, 100, 100, 0);
            Draw("LIN", 10, 120, 200, 120, 100, 100, 100, 0);
            Draw("LIN", 10, 130, 200, 130, 100, 100, 100, 0);
            Draw("LIN", 10, 140, 200, 140, 100, 100, 100, 0);
            // The verticals at x 20, 110, 130, 150 and 170 span y 130 to 200 and split the item
            // table into six columns, closed by the frame edges at x 10 and 200.
            Draw("LIN", 20, 130, 20, 200, 100, 100, 100, 0);
            Draw("LIN", 110, 130, 110, 200, 100, 100, 100, 0);
            Draw("LIN", 130, 130, 130, 200, 100, 100, 100, 0);
            Draw("LIN", 150, 130, 150, 200, 100, 100, 100, 0);
            Draw("LIN", 170, 130, 170, 200, 100, 100, 100, 0);
            Draw("LIN", 10, 200, 200, 200, 100, 100, 100, 0);
            Draw("LIN", 10, 240, 200, 240, 100, 100, 100, 0);
            // These two verticals at x 10 and 200 join the top edge at y 20 to the bottom edge at
            // y 240, while the next one at x 105 stops at y 100 and splits only the upper half
            // into left and right panels.
            Draw("LIN", 10, 20, 10, 240, 100, 100, 100, 0);
            Draw("LIN", 200, 20, 200, 240, 100, 100, 100, 0);
            Draw("LIN", 105, 20, 105, 100, 100, 100, 100, 0);
            Draw("STR", "tel:", "Arial", 7, 0, 0, 0, 0, 11, 44, 0);
            Draw("STR", "fax:", "Arial", 7, 0, 0, 0, 0, 11, 48, 0);
            Draw("STR", "tel kom.:", "Arial", 7, 0, 0, 0, 0, 11, 52, 0);
            Draw("STR", "e-mail:", "Arial", 7, 0, 0, 0, 0, 11, 56, 0);
            Draw("STR", "Adresat:", "Arial", 7, 0, 0, 0, 0, 11, 61, 0);
            Draw("STR", "Data odbioru:", "Arial", 7, 0, 0, 0, 0, 106, 53, 0);
            Draw("STR", "Odbiorca:", "Arial", 7, 0, 0, 0, 0, 106, 61, 0);
            Draw("STR", "Sposób wysyłki:", "Arial", 7, 0, 0, 0, 0, 153, 61, 0);
            Draw("STR", "Adres wysyłkowy:", "Arial", 7, 0, 0, 0, 0, 106, 71, 0);
            Draw("STR", "Fakturę", "Arial", 7, 0, 0, 0, 0, 106, 91, 0);
            Draw("STR", "przesłać do:", "Arial", 7, 0, 0, 0, 0, 106, 93, 0);
            Draw("STR", "Płatnik:", "Arial", 7, 0, 0, 0, 0, 11, 102, 0);
            Draw("STR", "Sposób zapłaty:", "Arial", 7, 0, 0, 0, 0, 11, 112, 0);
            Draw("STR", "Bank:", "Arial", 7, 0, 0, 0, 0, 11, 122, 0);
            // Header labels sit at y 132 to 134 inside the band between the rules at 130 and 140,
            // each placed just right of a column divider, so Lp. at x 12 lies between 10 and 20
            // and Ilość at x 135 lies between 130 and 150.
            Draw("STR", "Lp.", "Arial", 7, 0, 0, 0, 0, 12, 133, 0);
            Draw("STR", "Nazwa materiału, usługi itp.", "Arial", 7, 0, 0, 0, 0, 53, 132, 0);
            Draw("STR", "wg obowiązującej nomenklatury", "Arial", 7, 0, 0, 0, 0, 50, 134, 0);
            Draw("STR", "J.m.", "Arial", 7, 0, 0, 0, 0, 115, 133, 0);
            Draw("STR", "Ilość", "Arial", 7, 0, 0, 0, 0, 135, 133, 0);
            Draw("STR", "Uzgodniona", "Arial", 7, 0, 0, 0, 0, 153, 132, 0);
            Draw("STR", "cena netto", "Arial", 7, 0, 0, 0, 0, 154, 134, 0);
            Draw("STR", "Uwagi", "Arial", 7, 0, 0, 0, 0, 180, 133, 0);
            Draw("STR", "Uwagi:", "Arial", 7, 0, 0, 0, 0, 11, 201, 0);
            // Place and date line: TFirma[13] joined with ", dnia " and TZam[1], drawn at x 155
            // along the top rule.
            Draw("STR", TFirma[13] + ", dnia " + TZam[1], "Verdana", 8, 0, 0, 0, 0, 155, 20, 0);
            Draw("STR", "Zamówienie " + TZam[18], "Verdana", 10, 1, 0, 0, 0, 110, 35, 0);
            // Issuing-company block stacked in the left panel at x 11, stepping y by 3 from 21 to
            // 39.
            Draw("STR", TFirma[0], "Verdana", 8, 1, 0, 0, 0, 11, 21, 0);
            Draw("STR", TFirma[1], "Verdana", 8, 1, 0, 0, 0, 11, 24, 0);
            Draw("STR", TFirma[3] + " " + TFirma[4], "Verdana", 8, 0, 0, 0, 0, 11, 27, 0);
            Draw("STR", TFirma[2], "Verdana", 8, 0, 0, 0, 0, 11, 30, 0);
            Draw("STR", TFirma[5], "Verdana", 8, 0, 0, 0, 0, 11, 33, 0);
            Draw("STR", "KRS: " + TFirma[10], "Verdana", 8, 0, 0, 0, 0, 11, 36, 0);
            Draw("STR", "Regon: " + TFirma[11], "Verdana", 8, 0, 0, 0, 0, 55, 36, 0);
            Draw("STR", "Kapitał zakładowy: " + TFirma[12] + " zł", "Verdana", 8, 0, 0, 0, 0, 11, 39, 0);
            // TZam[10] through TZam[17] fill the left panel below the "Adresat:" label at y 61,
            // stepping y by 4 from 66 to 86.
            Draw("STR", TZam[10], "Verdana", 8, 0, 0, 0, 0, 11, 66, 0);
            Draw("STR", TZam[11], "Verdana", 8, 0, 0, 0, 0, 11, 70, 0);
            Draw("STR", TZam[12], "Verdana", 8, 0, 0, 0, 0, 11, 74, 0);
            Draw("STR", TZam[13], "Verdana", 8, 0, 0, 0, 0, 11, 78, 0);
            Draw("STR", TZam[15] + " " + TZam[14], "Verdana", 8, 0, 0, 0, 0, 11, 82, 0);
            Draw("STR", "NIP " + TZam[17], "Verdana", 8, 0, 0, 0, 0, 11, 86, 0);
            // Values at x 25 share the y of the tel:, fax:, tel kom.: and e-mail: labels at x 11
            // (44, 48, 52, 56), placing each on its label's line.
            Draw("STR", TZam[2], "Verdana", 8, 0, 0, 0, 0, 25, 44, 0);
            Draw("STR", TZam[3], "Verdana", 8, 0, 0, 0, 0, 25, 48, 0);
            Draw("STR", TZam[4], "Verdana", 8, 0, 0, 0, 0, 25, 52, 0);
            Draw("STR", TZam[5], "Verdana", 8, 0, 0, 0, 0, 25, 56, 0);
            Draw("STR", TZam[9], "Verdana", 8, 0, 0, 0, 0, 126, 53, 0);
            // TZam[20] is drawn twice, here beside "Odbiorca:" and again at y 102 beside
            // "Płatnik:".
            Draw("STR", TZam[20], "Verdana", 8, 0, 0, 0, 0, 120, 61, 0);
            Draw("STR", "", "Verdana", 8, 0, 0, 0, 0, 120, 65, 0);
            Draw("STR", "", "Verdana", 8, 0, 0, 0, 0, 120, 75, 0);
            Draw("STR", TZam[8], "Verdana", 8, 0, 0, 0, 0, 156, 65, 0);
            Draw("STR", "", "Verdana", 8, 0, 0, 0, 0, 120, 93, 0);
            Draw("STR", TZam[20], "Verdana", 8, 0, 0, 0, 0, 30, 102, 0);
            // TZam[6] and TZam[7] are joined with a space on the "Sposób zapłaty:" line at y 112.
            Draw("STR", TZam[6] + " " + TZam[7], "Verdana", 8, 0, 0, 0, 0, 30, 112, 0);
            Draw("STR", "", "Verdana", 8, 0, 0, 0, 0, 30, 123, 0);
            Draw("STR", "", "Verdana", 8, 0, 0, 0, 0, 21, 201, 0);
        }
    }
}

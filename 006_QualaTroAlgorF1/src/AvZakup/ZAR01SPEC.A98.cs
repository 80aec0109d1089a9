

/*
 * Builds a fixed print preview by setting a font, colours and a number mask, then drawing labels
 * for amounts, column headings and accounts, with two separator lines.
 */
#pragma warning disable 1591

namespace QualaTro.Algor.F1.AvZakup {
    public partial class ZAR01SPEC : AlgorBase {
        public void A98() // funkcja opcjonalna (prezentacja wydruku)
        {
            font = Tabl("Verdana", 10, 0);
            color = "0;0;0";
            colorR = "125;0;0";
            // The three semicolon-separated sections give the pattern for positive, negative and
            // zero values, grouping digits with spaces.
            maska = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
            // Netto, VAT and Brutto share the first coordinate and step the second by 20.
            DrawString("Netto: ", "font", color, 5, 20);
            DrawString("VAT:   ", "font", color, 5, 40);
            DrawString("Brutto:", "font", color, 5, 60);
            DrawString("Pozycja:       ", "font", color, 80, 5);
            DrawString("PZ:            ", "font", color, 200, 5);
            DrawString("Suma pozycji:  ", "font", color, 275, 5);
            DrawString("Rozliczenie PZ:", "font", color, 375, 5);
            DrawString("Suma PZ:       ", "font", color, 495, 5);
            DrawString("Faktura główka:", "font", color, 582, 5);
            DrawString("Gł.-Poz:", "font", color, 702, 5);
            // Both endpoints share 85, placing this line between the Brutto row at 60 and the
            // account rows from 90.
            DrawLine(color, 2, 10, 85, 900, 85);
            DrawString("Konto 1:", "font", color, 5, 90);
            DrawString("Konto 2:", "font", color, 5, 110);
            DrawLine(color, 2, 10, 133, 578, 133);
            DrawString("Nr PZ:", "font", color, 800, 5);
        }
    }
}


#pragma warning restore 1591

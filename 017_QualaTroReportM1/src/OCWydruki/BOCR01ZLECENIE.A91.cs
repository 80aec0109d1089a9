/*
 * Draws the top of an order printout: a left column with the order number, two dates, the client's
 * address lines and an optional contact, then a right column with a logo and company lines. Both
 * columns move down using the shared cursor y.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
 public partial class BOCR01ZLECENIE : ReportBase
 {
    public void A91()
    {
        y = 6; Draw("STR", "Zlecenie nr " + t[0] + "/" + t[1] + "/" + t[2], "CourierNew", 11, 1, 0, 0, 0, 10, y + 3, 0);
        y += 7; Draw("STR", "Data sporządzenia " + Format(t[3], "dd.MM.yyyy r."), "CourierNew", 9, 0, 0, 0, 0, 10, y + 3, 0);
        y += 5; Draw("STR", "Data planowanej produkcji " + Format(t[4], "dd.MM.yyyy r."), "CourierNew", 9, 0, 0, 0, 0, 10, y + 3, 0);
        y += 15; Draw("STR", "Klient", "CourierNew", 10, 0, 0, 0, 0, 10, y + 1, 0);
        // KONTR[0] and KONTR[5] always print, while the four lines between them print only when
        // non-empty, so blank address lines leave no gaps.
        Draw("STR", KONTR[0], "CourierNew", 10, 1, 0, 0, 0, 25, y + 1, 0); y += 5;
        if (!IsEmpty(KONTR[1])) { Draw("STR", KONTR[1], "CourierNew", 10, 1, 0, 0, 0, 25, y + 1, 0); y += 5; }
        if (!IsEmpty(KONTR[2])) { Draw("STR", KONTR[2], "CourierNew", 10, 1, 0, 0, 0, 25, y + 1, 0); y += 5; }
        if (!IsEmpty(KONTR[3])) { Draw("STR", KONTR[3], "CourierNew", 10, 1, 0, 0, 0, 25, y + 1, 0); y += 5; }
        if (!IsEmpty(KONTR[4])) { Draw("STR", KONTR[4], "CourierNew", 10, 1, 0, 0, 0, 25, y + 1, 0); y += 5; }
        Draw("STR", KONTR[5], "CourierNew", 10, 1, 0, 0, 0, 25, y + 1, 0); y += 10;
        // The contact block appears if either value is present, and an empty one still takes a
        // line.
        if (!IsEmpty(KON[0]) || !IsEmpty(KON[1]))
        {
            y += 5; Draw("STR", "Osoba do kontaktu", "CourierNew", 10, 0, 0, 0, 0, 10, y + 1, 0);
            Draw("STR", KON[0], "CourierNew", 10, 1, 0, 0, 0, 45, y + 1, 0);
            y += 5; Draw("STR", KON[1], "CourierNew", 10, 1, 0, 0, 0, 45, y + 1, 0);
        }

        // Resetting y starts the right column level with the left one, so y always ends at 78
        // (6+32+5+10+5+5+5+10), however tall the left column grew.
        y = 6;
        Draw("EMF", 160, y, 40, 27, "LogoEMF");
        y += 32; Draw("STR", "Firma Przykładowa", "CourierNew", 9, 0, 0, 0, 0, 200, y, 0, 1);
        y += 5; Draw("STR", "ul. Przykładowa 1, 00-000 Miasto", "CourierNew", 9, 0, 0, 0, 0, 200, y, 0, 1);
        y += 10; Draw("STR", TFirma[0], "CourierNew", 9, 0, 0, 0, 0, 200, y, 0, 1);
        y += 5; Draw("STR", TFirma[1] + ", " + TFirma[2], "CourierNew", 9, 0, 0, 0, 0, 200, y, 0, 1);
        y += 5; Draw("STR", TFirma[3], "CourierNew", 9, 0, 0, 0, 0, 200, y, 0, 1);
        y += 5; Draw("STR", TFirma[4], "CourierNew", 9, 0, 0, 0, 0, 200, y, 0, 1);
        y += 10;
    }
  }
}

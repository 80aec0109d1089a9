/*
 * Draws a company letterhead band. It reads the firm's header fields from a view, loads a logo
 * file into a named stream, then draws the logo, a frame and three text lines at a fixed vertical
 * offset, and adds an optional page-number box.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Anaglowek
{
    public partial class NAGLOWEKDK : AlgorBase
    {
        public void A02()
        {
            SqlSetCommand(" SELECT nazwa1, nazwa2, nazwa3, miejsce, adres, numer, telefon, fax, regon, krs, nip, bdo FROM iksys.v_firma_naglowek ", 0);

            SqlOpenQuery(77, null);
            // Indexes into TFIRMA follow the SELECT column order, so nazwa1 is 0 and bdo is 11;
            // fax (7) is never drawn.
            TFIRMA = (object[])ReadSelect(77);
            TPath = GetPath(0);
            EmfToSpoolStream(TPath + "DK_logo.jpg", "LogoEMF");
            // Every Draw call below adds y to its own small offset, so changing y moves the whole
            // band as one unit.
            y = 149;
            Draw("EMF", 10, 7 + y, 30, 20, "LogoEMF");
            Draw("REC", 7, 7 + y, 195, 20, 0, 0, 0, 1);
            Draw("STR", ToString(TFIRMA[0]) + " " + ToString(TFIRMA[1]) + " " + ToString(TFIRMA[2]), "Verdana", 20, 0, 0, 0, 0, 200, 8 + y, 0, 1);
            Draw("STR", ToString(TFIRMA[3]) + ", " + ToString(TFIRMA[4]) + " " + ToString(TFIRMA[5]) + ", tel. " + ToString(TFIRMA[6]), "Verdana", 9, 0, 0, 0, 0, 200, 17 + y, 0, 1);
            Draw("STR", "REGON " + ToString(TFIRMA[8]) + "   KRS " + ToString(TFIRMA[9]) + "   NIP " + ToString(TFIRMA[10]) + "   BDO " + ToString(TFIRMA[11]), "Verdana", 9, 0, 0, 0, 0, 200, 22 + y, 0, 1);
            // The page-number box is drawn only when raport_strona is set.
            if (raport_strona)
            {
                Draw("REC", 175, 22 + y, 28, 5, 0, 0, 0, 1);
                Draw("NRS", "Strona + | Strona +/ *", "Verdana", 8, 0, 0, 0, 0, 200, 23 + y, 0, 1);
            }
        }
    }
}

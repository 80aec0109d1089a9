/*
 * Reads one company record from a database view and draws a report header from it: a logo, a frame
 * and three text lines, plus an NRS element inside its own rectangle when raport_strona is set.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Anaglowek
{
    public partial class NAGLOWEKDK : AlgorBase
    {
        public void A00()
        {
            SqlSetCommand(" SELECT nazwa1, nazwa2, nazwa3, miejsce, adres, numer, telefon, fax, regon, krs, nip, bdo FROM quadalio.v_firma_naglowek ");
            SqlOpenQuery(0x4d);
            // TFIRMA indices follow the SELECT column order, so reordering the columns shifts
            // every index used below.
            TFIRMA = (object[])ReadSelect(0x4d);
            TPath = GetPath(0);
            // Registers the logo under the key LogoEMF, which the next Draw call uses.
            EmfToSpoolStream(TPath + "DK_logo.jpg", "LogoEMF");
            Draw("EMF", 10, 7, 30, 20, "LogoEMF");
            Draw("REC", 7, 7, 195, 20, 0, 0, 0, 1);
            Draw("STR", ToString(TFIRMA[0]) + " " + ToString(TFIRMA[1]) + " " + ToString(TFIRMA[2]), "Verdana", 20, 0, 0, 0, 0, 200, 8, 0, 1);
            Draw("STR", ToString(TFIRMA[3]) + ", " + ToString(TFIRMA[4]) + " " + ToString(TFIRMA[5]) + ", tel. " + ToString(TFIRMA[6]), "Verdana", 9, 0, 0, 0, 0, 200, 17, 0, 1);
            Draw("STR", "REGON " + ToString(TFIRMA[8]) + "   KRS " + ToString(TFIRMA[9]) + "   NIP " + ToString(TFIRMA[10]) + "   BDO " + ToString(TFIRMA[0xb]), "Verdana", 9, 0, 0, 0, 0, 200, 0x16, 0, 1);
            if (raport_strona)
            {
                Draw("REC", 0xaf, 0x16, 0x1c, 5, 0, 0, 0, 1);
                Draw("NRS", "Strona + | Strona +/ *", "Verdana", 8, 0, 0, 0, 0, 200, 0x17, 0, 1);
            }
        }
    }
}

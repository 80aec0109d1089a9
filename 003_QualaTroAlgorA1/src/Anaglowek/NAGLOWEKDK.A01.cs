/*
 * Draws a report page header: reads the company row from a view, places a logo and a frame,
 * centres three text lines of name, address and registry numbers, then adds a page number at the
 * right.
 */
namespace QualaTro.Algor.A1.Anaglowek {
    public partial class NAGLOWEKDK : AlgorBase {

        public void A01() {
            SqlSetCommand(" SELECT nazwa1, nazwa2, nazwa3, miejsce, adres, numer, telefon, fax, regon, krs, nip, bdo FROM iksys.v_firma_naglowek ", 0);
            SqlOpenQuery(77, null);
            // Query id 77 ties the open to this read; TFIRMA indexes follow the SELECT column
            // order.
            TFIRMA = ReadSelect(77);
            TPath = GetPath(0);

            // The logo is stored under the name LogoEMF, which the following Draw looks up, so
            // this must run first.
            EmfToSpoolStream(TPath + "dki_logo.jpg", "LogoEMF");
            Draw("EMF", 10, 7, 30, 20, "LogoEMF");

            Draw("REC", 7, 7, 280, 40, 0, 0, 0, 1);

            raport_dp2 = ToInt(LengthText(ToString(TFIRMA[0]) + " " + ToString(TFIRMA[1]) + " " + ToString(TFIRMA[2]), "Verdana", 20, 0));
            // Centres the line on x = 148: a text 100 wide starts at 98.
            x = 148 - raport_dp2 / 2.0;

            Draw("STR", ToString(TFIRMA[0]) + " " + ToString(TFIRMA[1]) + " " + ToString(TFIRMA[2]), "Verdana", 20, 0, 0, 0, 0, x, 8, 0);

            raport_dp2 = ToInt(LengthText(ToString(TFIRMA[3]) + ", " + ToString(TFIRMA[4]) + " " + ToString(TFIRMA[5]) + ", tel. " + ToString(TFIRMA[6]), "Verdana", 10, 0));
            x = 148 - raport_dp2 / 2.0;

            Draw("STR", ToString(TFIRMA[3]) + ", " + ToString(TFIRMA[4]) + " " + ToString(TFIRMA[5]) + ", tel. " + ToString(TFIRMA[6]), "Verdana", 10, 0, 0, 0, 0, x, 17, 0);

            raport_dp2 = ToInt(LengthText("REGON " + ToString(TFIRMA[8]) + "   KRS " + ToString(TFIRMA[9]) + "   NIP " + ToString(TFIRMA[10]) + "   BDO " + ToString(TFIRMA[11]), "Verdana", 10, 0));
            x = 148 - raport_dp2 / 2.0;

            Draw("STR", "REGON " + ToString(TFIRMA[8]) + "   KRS " + ToString(TFIRMA[9]) + "   NIP " + ToString(TFIRMA[10]) + "   BDO " + ToString(TFIRMA[11]), "Verdana", 10, 0, 0, 0, 0, x, 22, 0);
            
            // The page number sits at x 275, inside the frame's right edge at 287.
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 275, 22, 0, 1);
        }
    }
}


/*
 * Draws a report page header: one company record is read from a database view, then a logo, a
 * frame and three text lines centred on x = 148 are drawn. Each line is measured before drawing,
 * so measurement font and size must match the draw call.
 */
namespace QualaTro.Algor.A1.Anaglowek
{
    public partial class NAGLOWEKKRA : Algor.AlgorBase
    {
        public void A01()
        {
            //pobranie danych
            SqlSetCommand(@" SELECT nazwa1, nazwa2, nazwa3, miejsce, adres, numer, telefon, fax, regon, krs, nip, bdo FROM iksys.v_firma_naglowek ", 0);
            SqlOpenQuery(77, null);
            // Indices 0 to 11 follow the SELECT column order; handle 77 must match the query
            // opened above.
            TFIRMA = ReadSelect(77);

            TPath = GetPath(0);

            // Registers the logo as LogoEMF for the EMF draw below, so it must come first.
            EmfToSpoolStream(TPath + @"kraty_logo.jpg", @"LogoEMF");

            Draw(@"EMF", 10, 9, 30, 18, @"LogoEMF");
            Draw(@"REC", 7, 7, 280, 40, 0, 0, 0, 1);

            //main
            string raport_wiersz = ToString(TFIRMA[0]) + " " + ToString(TFIRMA[1]) + " " + ToString(TFIRMA[2]);
            raport_dp2 = ToInt(LengthText(raport_wiersz, "Verdana", 20, 0));
            // A measured width of 120 gives x = 148 - 60 = 88.
            x = 148 - raport_dp2 / 2.0;

            Draw(@"STR", ToString(TFIRMA[0]) + " " + ToString(TFIRMA[1]) + " " + ToString(TFIRMA[2]),
            "Verdana", 20, 0, 0, 0, 0,
            x, 8, 0);


            raport_wiersz = ToString(TFIRMA[3]) + @", " + ToString(TFIRMA[4]) + @" " + ToString(TFIRMA[5]) + @", tel. " + ToString(TFIRMA[6]) + @", fax " + ToString(TFIRMA[7]);
            raport_dp2 = ToInt(LengthText(raport_wiersz, "Verdana", 10, 0));
            x = 148 - raport_dp2 / 2.0;

            Draw(@"STR", raport_wiersz,
           "Verdana", 10, 0, 0, 0, 0,
           x, 17, 0);


            raport_wiersz = @"REGON " + ToString(TFIRMA[8]) + @"   KRS " + ToString(TFIRMA[9]) + @"   NIP " + ToString(TFIRMA[10]) + @"   BDO " + ToString(TFIRMA[11]);
            raport_dp2 = ToInt(LengthText(raport_wiersz, "Verdana", 10, 0));
            x = 148 - raport_dp2 / 2.0;


            Draw(@"STR", @"REGON " + ToString(TFIRMA[8]) + @"   KRS " + ToString(TFIRMA[9]) + @"   NIP " + ToString(TFIRMA[10]) + @"   BDO " + ToString(TFIRMA[11]),
           "Verdana", 10, 0, 0, 0, 0,
           x, 22, 0);

            // Shares y = 22 with the registration line, near the frame's right edge.
            Draw(@"NRS", @"Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 275, 22, 0, 1);
            //ostatnia linijka
        }
    }



}

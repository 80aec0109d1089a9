/*
 * Draws a company letterhead at the top of a report page from the single row read from
 * iksys.v_firma_naglowek into TFIRMA. A00 prints name, address, tax and optional REGON lines down
 * the left at x 10, moving poz_nag down 4 per line. A01 prints a dotted blank with a stamp caption
 * instead. Both then reset poz_nag to 8 and may print place and date at x 200.
 */
namespace QualaTro.Algor.A1.Anaglowek
{
    public class NAGLOWEKKADR : AlgorBase
    {

        public void A00()
        {
            SqlSetCommand(@" SELECT nazwa1, nazwa2, nazwa3, miejsce, adres, numer, naznip, miejsdata, godzmin, miejsc, regon FROM iksys.v_firma_naglowek ");
            SqlOpenQuery(77);
            TFIRMA = ReadSelect(77);

            // lpn counts the optional second and third name lines actually printed, so it ends at
            // 0, 1 or 2.
            lpn = 0;
            poz_nag = 8;

            Draw("STR", TFIRMA[0], "Verdana", 10, 1, 0, 0, 0, 10, poz_nag, 0);
            poz_nag = poz_nag + 4;
            if (!IsEmpty(TFIRMA[1]))
            {
                Draw("STR", TFIRMA[1], "Verdana", 10, 1, 0, 0, 0, 10, poz_nag, 0);
                poz_nag = poz_nag + 4;
                lpn = lpn + 1;
            }
            if (!IsEmpty(TFIRMA[2]))
            {
                Draw("STR", TFIRMA[2], "Verdana", 10, 1, 0, 0, 0, 10, poz_nag, 0);
                poz_nag = poz_nag + 4;
                lpn = lpn + 1;
            }
            Draw("STR", TFIRMA[3], "Verdana", 10, 0, 0, 0, 0, 10, poz_nag, 0);
            poz_nag = poz_nag + 4;

            x_ulica = 0;
            // poz_nag is 20 here only when both optional name lines were empty (8 + 4 + 4 + 4),
            // and only then is the street line's text width stored in x_ulica.
            if (poz_nag == 20)
            {
                d1Firma = TFIRMA[4] + " " + TFIRMA[5];
                x_ulica = ToInt(LengthText(d1Firma, "Verdana", 10, 0));
            }
            Draw("STR", TFIRMA[4] + " " + TFIRMA[5], "Verdana", 10, 0, 0, 0, 0, 10, poz_nag, 0);
            poz_nag = poz_nag + 4;
            Draw("STR", TFIRMA[6], "Verdana", 10, 0, 0, 0, 0, 10, poz_nag, 0);
            poz_nag = poz_nag + 4;

            // REGON is printed only when the flag is set and column 10 has a value.
            if (!IsEmpty(raport_regon) && raport_regon)
            {
                if (!IsEmpty(TFIRMA[10]))
                {
                    Draw("STR", "REGON: " + ToString(TFIRMA[10]), "Verdana", 10, 0, 0, 0, 0, 10, poz_nag, 0);
                }
            }

            // The view's column 7 is kept as the value when date printing is turned off, but it is
            // not drawn then.
            raport_miejsce_data = TFIRMA[7];
            // Going back to 8 puts the place and date on the same row as the first name line.
            poz_nag = 8; //miejscowość i data
            if (!(raport_data == false))
            {
                // Uses raport_wydruk when it is set, otherwise today's date, both as dd.MM.yyyy.
                if (!IsEmpty(raport_wydruk))
                    raport_miejsce_data = TFIRMA[9] + ", dn. " + Format(raport_wydruk, "dd.MM.yyyy") + " r.";
                else
                    raport_miejsce_data = TFIRMA[9] + ", dn. " + DataNowS("dd.MM.yyyy") + " r.";
                Draw("STR", raport_miejsce_data, "Verdana", 10, 0, 0, 0, 0, 200, poz_nag, 0, 1);
                poz_nag = poz_nag + 4;
            }
        }

        public void A01()
        {
            // This query has no regon column, so only indexes 0 to 9 of TFIRMA exist here.
            SqlSetCommand(@" SELECT nazwa1,nazwa2,nazwa3,miejsce,adres,numer,naznip,miejsdata,godzmin,miejsc FROM iksys.v_firma_naglowek ");
            SqlOpenQuery(77);
            TFIRMA = ReadSelect(77);

            lpn = 0;
            poz_nag = 20;

            Draw("STR", "..................................", "Verdana", 10, 0, 0, 0, 0, 10, poz_nag, 0);
            poz_nag = poz_nag + 4;

            Draw("STR", "(pieczęć nagłówkowa pracodawcy)", "Verdana", 7, 2, 0, 0, 0, 11, poz_nag, 0);
            raport_miejsce_data = TFIRMA[7];
            poz_nag = 8; //miejscowość i data
            if (!(raport_data == false))
            {
                if (!IsEmpty(raport_wydruk))
                    raport_miejsce_data = TFIRMA[9] + ", dn. " + Format(raport_wydruk, "dd.MM.yyyy") + " r.";
                else
                    raport_miejsce_data = TFIRMA[9] + ", dn. " + DataNowS("dd.MM.yyyy") + " r.";
                Draw("STR", raport_miejsce_data, "Verdana", 10, 0, 0, 0, 0, 200, poz_nag, 0, 1);
                poz_nag = poz_nag + 4;
            }
        }
    }
}

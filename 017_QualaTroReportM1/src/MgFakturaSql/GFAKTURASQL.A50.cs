/*
 * Draws the fixed frame of a two-part payment slip and fills it with seller, amount, account,
 * buyer and payment-title text. Draw places shapes and strings at absolute positions. DruP and
 * DruY print rows at the current cursor, and LineMove shifts that cursor, so each step depends on
 * where the previous call left it. DruY results steer backward moves so that later text lines up
 * with the row where it started.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaSql
{
    public partial class GFAKTURASQL:ReportBase
    {
        public void A50()
        {
            Draw("REC", 7, 215, 68, 67, 0, 0, 0, 1); //rysuje ramke po lewej
            Draw("REC", 75, 215, 137, 67, 0, 0, 0, 1); //rysuje ramke po prawej
            Draw("LIN", 75, 228, 211, 228, 0, 0, 0, 1); //linia pozioma 2x w prawej
            Draw("LIN", 75, 228, 211, 228, 0, 0, 0, 1); //linia pozioma 2x w prawej
            Draw("LIN", 75, 235, 211, 235, 0, 0, 0, 1); //linia pozioma w prawej
            Draw("LIN", 75, 269, 211, 269, 0, 0, 0, 1); //linia pozioma prawej
            Draw("LIN", 160, 269, 160, 282, 0, 0, 0, 1); //linia pionowa w prawej
            Draw("LIN", 190, 269, 190, 282, 0, 0, 0, 1); //linia pionowa prawej
            Draw("STR", "pieczęć, data, podpis", "Verdana", 7, 0, 0, 0, 0, 80, 278, 0);
            //drukuje opis pieczatki
            Draw("STR", "opłata", "Verdana", 7, 0, 0, 0, 0, 160, 278, 0);
            //drukuje opis oplaty
            poz_y = GetPosY();
            // Distance from the current position down to the slip top at 215; a position of 190
            // gives a move of 25.
            prz_lin = 215 - poz_y;
            LineMove(1, prz_lin); //wyrownanie linii do prawej 

            nazwa_f = TFirma[0] + " " + TFirma[1] + " " + TFirma[2];
            adres_f = TFirma[3] + " " + TFirma[4];

            DruP("g02", "", format, "", nazwa_f);
            iy = DruY("g03", "Słownie:", slownie, "", adres_f);
            // A positive DruY result makes the cursor step back up by that amount, so the next row
            // starts where the in-words line began.
            if (iy > 0)
            {
                LineMove(-iy, "g03");
            }
            DruP("g03", "", "", "", TKlient["rach_ban"]);
            kwota = "Wpłata PLN " + format;
            LineMove(1, 3);
            DruP("g02", "", "", "", kwota);
            LineMove(-1, "g02");
            iyo = DruY("g02", "Odbiorca:", nazwa_f, "", "");
            if (iyo > 0)
            {
                // Steps back one less than DruY returned, so a result of 3 moves back 2 and a
                // result of 1 moves nothing; a result of 0 instead moves forward one line.
                iyo_old = iyo - 1;
                if (iyo_old != 0)
                {
                    LineMove(-iyo_old, "g02");
                }
            }
            if (iyo == 0)
            {
                LineMove(1, "g02");
            }
            iyk = DruY("g01", "", TFirma[3], "Kwota słownie:", slownie);
            if (iyk > 0)
            {
                LineMove(-iyk, "g01");
            }
            DruP("g03", "", TFirma[4], "", "");
            DruP("g03", "", TKlient["rach_ban"], "", "");
            nazwa = TKlient["p_nazwa1"] + " " + TKlient["p_nazwa2"] + " " + TKlient["p_nazwa3"];
            iyn = DruY("g04", "Nabywca:", nazwa, "Zleceniodawca:", nazwa);
            // On a positive DruY result the left column is printed first, the cursor is walked
            // back by that value plus the fixed extra moves, and the right column is printed
            // before returning early; otherwise both columns print on shared rows below.
            if (iyn > 0)
            {
                DruP("g01", "", TKlient["p_adres1"], "", "");
                DruP("g01", "", TKlient["p_adres2"], "", "");
                LineMove(1, 1);
                DruP("g01", "Tytułem:", "Zapłata za fakturę: " + TKlient["nr_faktury"], "", "");
                LineMove(1, 2);
                term_plat = "Termin płatności: " + TKlient["term_p"];
                DruP("g03", term_plat, "", "", "");
                LineMove(-iyn, "g01");
                LineMove(-2, "g01");
                LineMove(-1, 3);
                LineMove(-1, "g03");
                DruP("g01", "", "", "", TKlient["p_adres1"]);
                DruP("g01", "", "", "", TKlient["p_adres2"]);
                LineMove(1, 2);
                DruP("g01", "", "", "Tytułem:", "Zaplata za fakturę: " + TKlient["nr_faktury"]);
                return;
            }
            DruP("g01", "", TKlient["p_adres1"], "", TKlient["p_adres1"]);
            DruP("g01", "", TKlient["p_adres2"], "", TKlient["p_adres2"]);
            LineMove(1, 2);
            DruP("g01", "", "", "Tytułem:", "Zaplata za fakturę: " + TKlient["nr_faktury"]);
            LineMove(-1, "g01");
            LineMove(1, 2);
            DruP("g01", "Tytułem:", "Zapłata za fakturę: " + TKlient["nr_faktury"], "", "");
            LineMove(1, 4);
            term_plat = "Termin płatności: " + TKlient["term_p"];
            DruP("g03", term_plat, "", "", "");
        }
    }
}

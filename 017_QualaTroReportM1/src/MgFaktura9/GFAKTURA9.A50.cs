/*
 * Fills the report's footer. It first passes fixed rectangles, lines and two Verdana labels to
 * Draw, then builds strings from the TFirma array and the TKlient lookup and hands them to DruP
 * and DruY. The counts returned by DruY are passed back, negated, to LineMove, so each DruY result
 * steers the LineMove calls that follow it. The strings and counters used here, such as nazwa_f,
 * format, slownie and iyn, are members of the partial class shared with its other files.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFaktura9
{
    /// <summary>
    /// Klasa definiuje dane wyjściowe raportu
    /// </summary>
    public partial class GFAKTURA9 : ReportBase
    {

        /// <summary>
        /// Metoda wypełnie tekstem po wyrównaniu
        /// </summary>
        public void A50()
        {
            Draw("REC", 7, 215, 68, 67, 0, 0, 0, 1);
            Draw("REC", 75, 215, 137, 67, 0, 0, 0, 1);
            Draw("LIN", 75, 228, 211, 228, 0, 0, 0, 1);
            Draw("LIN", 75, 228, 211, 228, 0, 0, 0, 1);
            Draw("LIN", 75, 235, 211, 235, 0, 0, 0, 1);
            Draw("LIN", 75, 269, 211, 269, 0, 0, 0, 1);
            Draw("LIN", 160, 269, 160, 282, 0, 0, 0, 1);
            Draw("LIN", 190, 269, 190, 282, 0, 0, 0, 1);
            Draw("STR", "pieczęć, data, podpis", "Verdana", 7, 0, 0, 0, 0, 80, 278, 0);
            Draw("STR", "opłata", "Verdana", 7, 0, 0, 0, 0, 160, 278, 0);
            
            //Stopka
            poz_y = GetPosY();
            // The offset is 215 minus the current position, for example 215 - 200 = 15, and is
            // passed to LineMove; 215 is also the top coordinate of both rectangles drawn above.
            prz_lin = 215 - poz_y;
            LineMove(1, prz_lin);
            nazwa_f = TFirma[0] + " " + TFirma[1] + " " + TFirma[2];
            adres_f = TFirma[3] + " " + TFirma[4];
            DruP("g02", "", format, "", nazwa_f);
            iy = DruY("g03", "Słownie:", slownie, "", adres_f);
            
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
                // One less than the count is passed, negated, to LineMove: iyo = 3 gives
                // LineMove(-2, "g02"), while iyo = 1 gives 0 and no call at all.
                iyo_old = iyo - 1;
                if (iyo_old != 0)
                {
                    LineMove(-iyo_old, "g02");
                }
            }
            // A count of zero takes a forward LineMove(1, "g02") instead; a negative count takes
            // neither branch.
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

            //Sekcja nazwy klienta i opisu
            iyn = DruY("g04", "Nabywca:", nazwa, "Zleceniodawca:", nazwa);
            // Both branches print the same address lines and invoice title but in a different
            // order. With a positive count, the values are first passed as DruP's third argument,
            // then LineMove is called with negated counts before they are passed as its fifth.
            // Otherwise each address call passes them in both positions at once.
            if (iyn > 0)
            {
                DruP("g01", "", TKlient["p_adres1"], "", "");
                DruP("g01", "", TKlient["p_adres2"], "", "");
                LineMove(1, 1);
                DruP("g01", "Tytułem:", "Zapłata za fakturę: " + TKlient["nr_faktury"], "", "");
                LineMove(1, 2);                
                term_plat = "Termin płatności: " + TKlient["term_p"];
                DruP("g03",term_plat, "", "", "");

                LineMove(-iyn, "g01");
                LineMove(-2, "g01");
                LineMove(-1, 3);
                LineMove(-1, "g03");

                DruP("g01", "", "", "", TKlient["p_adres1"]);
                DruP("g01", "", "", "", TKlient["p_adres2"]);
                LineMove(1, 2);
                DruP("g01", "", "", "Tytułem:", "Zaplata za fakturę: " + TKlient["nr_faktury"]);
            }
            else
            {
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
}

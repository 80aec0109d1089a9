/*
 * Draws the closing section of a Polish-language price offer letter. It prints a greeting, runs
 * algorithm steps, and prints the zinc-consumption figure and a net or gross tax note. Transport
 * and payment lines appear only when their fields are filled. A signature block from t[7] to t[9]
 * goes at a fixed position.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR01ZLECENIE : ReportBase
    {
        public void A01()
        {
            RunAlgor(raportShort, 91);
            x = 7;
            y = 80;
            tekst = @"  Szanowni Państwo,\n
                        Serdecznie dziękujemy za zainteresowanie ofertą naszej Ocynkowni. Poniżej przedstawiamy propozycję cenową: 
                     ";
            DrawY("STR", tekst, "CourierNew", 10, 0, 0, 0, 0, x, y, 0, 0, 0, 300);
            // When yDraw is 0 the gap is 6; otherwise it is yDraw plus 1, so a yDraw of 12 moves y
            // down by 13.
            if (yDraw == 0)
                n = 6;
            else
                n = yDraw + 1;
            y += n;
            LineMove(1, y);
            RunAlgor(15);
            // Resumes below wherever RunAlgor(15) left the position, plus 10.
            y = GetPosY() + 10;
            DrawY("STR", "Teoretyczny pobór cynku " + ToString(sum_srednia) + " %", "CourierNew", 10, 1, 0, 0, 0, x, y, 0, 0, 0, 300);
            y += 5;
            // Only the exact value "N" selects the net-price sentence; any other value, including
            // empty, gets the gross one.
            if (t[10] == "N")
            {
                DrawY("STR", "Podane ceny są cenami netto, do których należy doliczyć 23% podatku.", "CourierNew", 10, 0, 0, 0, 0, x, y, 0, 0, 0, 300);
                y = y + 5;
            }
            else
            {
                DrawY("STR", "Podane ceny są cenami brutto, które uwzględniają 23% podatku.", "CourierNew", 10, 0, 0, 0, 0, x, y, 0, 0, 0, 300);
                y = y + 5;
            }
            if (!IsEmpty(t[5]))
            {
                DrawY("STR", "Transport " + t[5], "CourierNew", 10, 0, 0, 0, 0, x, y, 0, 0, 0, 300);
                y += 5;
            }
            if (!IsEmpty(t[6]))
            {
                DrawY("STR", "Ustalona metoda płatności " + t[6], "CourierNew", 10, 0, 0, 0, 0, x, y, 0, 0, 0, 300);
                y += 5;
            }
            y += 5;
            Draw("STR", "Dla uzyskania dodatkowych informacji nasi pracownicy są do Państwa dyspozycji.", "CourierNew", 10, 1, 0, 0, 0, x, y, 0);
            y += 20;
            // The closing block is anchored at y 230 regardless of body length.
            y = 230;
            Draw("STR", "Z poważaniem", "CourierNew", 10, 0, 0, 0, 0, 200, y, 0, 1);
            y += 5;
            // The signature lines land at y 235, 240 and 245.
            Draw("STR", t[7], "CourierNew", 10, 0, 0, 0, 0, 200, y, 0, 1);
            y += 5;
            Draw("STR", t[8], "CourierNew", 10, 0, 0, 0, 0, 200, y, 0, 1);
            y += 5;
            Draw("STR", t[9], "CourierNew", 10, 0, 0, 0, 0, 200, y, 0, 1);
        }
    }
}

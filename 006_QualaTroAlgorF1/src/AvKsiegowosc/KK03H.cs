/*
 * Draws a fixed legend of eighteen two-letter codes with their descriptions in one left-aligned
 * column. A01 first sets the font and colour fields it inherits from AlgorBase, then makes each
 * DrawString call with the font name "font1" and the colour in color.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KK03H : AlgorBase
    {
        public void A01()
        {
            // The draw calls below name this font by the string "font1" rather than passing the
            // field.
            font1 = Tabl("Courier New", 11, 0);
            font2 = Tabl("Verdana", 10, 0);
            // Colours are written as red;green;blue strings, here 0, 0 and 170.
            color = "0;0;170";
            color1 = "128;48;16";
            color2 = "48;128;16";
            // Every label is at x = 10. Wn and Ma rows come in pairs, mostly 20 apart (70 and 90),
            // with 30 between pairs (90 to 120). The first pair, 25 and 42, is tighter.
            DrawString("bw - Bilans Wn ", "font1", color, 10, 25);
            DrawString("bm - Bilans Ma ", "font1", color, 10, 42);
            DrawString("rw - Obroty roczne Wn", "font1", color, 10, 70);
            DrawString("rm - Obroty roczne Ma ", "font1", color, 10, 90);
            DrawString("mw - Obroty miesięczne Wn", "font1", color, 10, 120);
            DrawString("mm - Obroty miesięczne Ma ", "font1", color, 10, 140);
            DrawString("nw - Obroty narastające Wn", "font1", color, 10, 170);
            DrawString("nm - Obroty narastające Ma ", "font1", color, 10, 190);
            DrawString("bx - Saldo BO strony Wn ", "font1", color, 10, 220);
            DrawString("by - Saldo BO strony Ma ", "font1", color, 10, 240);
            DrawString("sw - Saldo narastające Wn", "font1", color, 10, 270);
            DrawString("sm - Saldo narastające Ma ", "font1", color, 10, 290);
            DrawString("sx - Saldo narastające strony Wn", "font1", color, 10, 320);
            DrawString("sy - Saldo narastające strony Ma ", "font1", color, 10, 340);
            DrawString("hw - Saldo miesięczne Wn", "font1", color, 10, 370);
            DrawString("hm - Saldo miesięczne Ma ", "font1", color, 10, 390);
            DrawString("hx - Saldo miesięczne strony Wn", "font1", color, 10, 420);
            // This is the lowest row, at y = 440, so a new label would go below it with the same
            // spacing.
            DrawString("hy - Saldo miesięczne strony Ma ", "font1", color, 10, 440);
        }
    }
}

/*
 * Draws a fixed warehouse-stock and orders summary onto the picture box. It first prepares and
 * clears the painter, then sets fonts and colours and draws the frames, headings and row labels.
 * It then calls A51 and lists every entry of TKont as numbered captions below the frames. It ends
 * by bumping the dx counter, drawing it in the top-right corner, and refreshing the box.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgMp05
{
    public partial class MP05X : AlgorBase
    {
        public void A60()
        {
            MyPictureBox();

            PainterParamsClear();

            c = ",";

            font1 = Tabl("Tahoma", 9, 0); // Zwykły
            font2 = Tabl("Tahoma", 10, 0); // Zwykły
            font3 = Tabl("Verdana", 11, 0); // Zwykły
            font3a = Tabl("Verdana", 12, 1); // Pogrubiony

            // Colours are passed as "R;G;B" strings with semicolon separators.
            color0 = "0;0;0";
            color2 = "0;32;128";
            color1 = "48;96;16";
            color3 = "0;0;0";
            color4 = "160;0;0";
            color5 = "32;0;180";

            color_blue = "0;0;255"; // niebieski

            DrawRectangle(color0, 1, 20, 20, 970, 450);
            DrawRectangle(color0, 1, 20, 90, 970, 180);
            DrawString("STAN KARTOTEK MAGAZYNOWYCH", "font3a", "0;0;0", 390, 30);
            DrawString("Przychód", "font2", color1, 230,  55);
            DrawString("Rozchód", "font2", color1, 530,  55);
            DrawString("Stan"   , "font2", color1, 830,  55);

            DrawString("Ilość         Wartość", "font2", color1, 200,  72);
            DrawString("Ilość         Wartość", "font2", color1, 500,  72);
            DrawString("Ilość         Wartość", "font2", color1, 800,  72);

            DrawString("M A G A Z Y N Y", "font3a", "0;0;0", 480,  95);

            // Cumulative rows are 25 apart; the monthly rows start 35 lower so they sit as a
            // separate group.
            DrawString("KPR narastająco", "font2", color1, 30,  115);
            DrawString("KMG narastająco", "font2", color1, 30,  140);
            DrawString("VELSAVIK narastająco", "font2", color1, 30,  165);
            DrawString("KMG miesięcznie", "font2", color1, 30,  200);
            DrawString("VELSAVIK miesięcznie", "font2", color1, 30,  225);

            DrawString("Z A M Ó W I E N I A", "font3a", "0;0;0", 460,  275);

            DrawString("KPR narastająco", "font2", color1, 30,  315);
            DrawString("KMG narastająco", "font2", color1, 30,  340);
            DrawString("VELSAVIK narastająco", "font2", color1, 30,  365);
            DrawString("KMG miesięcznie", "font2", color1, 30,  400);
            DrawString("VELSAVIK miesięcznie", "font2", color1, 30,  425);

            A51();

            // Captions fill columns of four, 20 apart, starting at y 480. For example, the 5th
            // entry makes i reach 5, which moves x to 160, resets y to 20 and sets i to 1, so "5."
            // is drawn at (210, 480).
            x = y = i = n = 0;
            foreach (var t in TKont)
            {
                n = n + 1; // <- Numer rekordu
                y = y + 20;
                i = i + 1;

                if (i > 4)
                {
                    x = x + 160;
                    y = 20;
                    i = 1;
                }

                DrawString(ToString(n) + ".", "font2", color5, 50 + x, 460 + y);
                DrawString(t              , "font2", color5, 80 + x, 460 + y);
            }

            // dx grows by one on every call.
            dx = dx + 1;
            DrawString(Format(dx, "#####"), "font_dx", color3, 980, 21, 1);

            // Refresh runs last so that every string drawn above is shown together.
            RefreshPcBox();
            SetCursor(1, "", "", 0);
        }
    }
}

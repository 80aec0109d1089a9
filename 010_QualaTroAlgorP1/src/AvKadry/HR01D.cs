/*
 * Draws six master-record fields on a form at x 350, on rows from y 120 to 270 spaced 30 apart,
 * and refreshes the grid named HR01D. A33 sets zm before running the same drawing.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public class HR01D : Algor.AlgorBase
    {
        public void A00()
        {
            GridRefresh("HR01D");
        }

        public void A01()
        {
            font = this.Tabl("Verdana", 9, 1);
            color = "0;0;0";
            color1 = "0;64;128";
            color2 = "0;128;0";
            // Every row first gets a draw call with a single space, even when its field later
            // turns out empty.
            DrawString(" ", "font", color, 350, 120);
            DrawString(" ", "font", color, 350, 150);
            DrawString(" ", "font", color, 350, 180);
            DrawString(" ", "font", color, 350, 210);
            DrawString(" ", "font", color, 350, 240);
            DrawString(" ", "font", color, 350, 270);
            // R[0] to R[5] map in order to rows y 120 to 270, for example R[3] at 210; the last
            // three values go through ToString before drawing.
            R = ReadFieldMaster("nazwisko", "imie", "imie2", "pesel", "d_urodzenia", "nip");
            if (!IsEmpty(R[0]))
            {
                DrawString(R[0], "font", color, 350, 120);
            }
            if (!IsEmpty(R[1]))
            {
                DrawString(R[1], "font", color, 350, 150);
            }
            if (!IsEmpty(R[2]))
            {
                DrawString(R[2], "font", color, 350, 180);
            }
            if (!IsEmpty(R[3]))
            {
                DrawString(ToString(R[3]), "font", color, 350, 210);
            }
            if (!IsEmpty(R[4]))
            {
                DrawString(ToString(R[4]), "font", color, 350, 240);
            }
            if (!IsEmpty(R[5]))
            {
                DrawString(ToString(R[5]), "font", color, 350, 270);
            }
        }

        public void A33()
        {
            zm = true;
            A01();
        }
    }
}

/*
 * A01 prepares the PN01SN1 panel: it passes that name to two panel routines, stores three fonts,
 * four color strings and two number masks in fields, draws three lines, then calls A03. A00 and
 * A02 only set x to 1.
 */
namespace QualaTro.Algor.P1.GalroNix
{
    public partial class PN01SN1 : AlgorBase
    {
        public void A00()
        {
            x = 1;
        }
        public void A01()
        {
            AnyUserPanel("PN01SN1");
            GridRefresh("PN01SN1");
            font = Tabl("Verdana", 12, 0);
            font1 = Tabl("Courier New", 10, 0);
            font2 = Tabl("Verdana", 10, 0);
            color = "0;0;0";
            color1 = "128;48;16";
            color2 = "48;128;16";
            colorred = "250;0;0";
            maska = "####### ### ##0;-####### ### ##0;0";
            maska1 = "############0;-############0;0";
            // All three lines end at x 350. This one starts at 120, the next two at 30, at heights
            // 45, 105 and 165.
            DrawLine(color, 1, 120, 45, 350, 45);
            DrawLine(color, 1, 30, 105, 350, 105);
            DrawLine(color, 1, 30, 165, 350, 165);
            // A03 runs last, after every font, color and mask field above is set.
            A03();
        }
        public void A02()
        {
            x = 1;
        }
    }
}

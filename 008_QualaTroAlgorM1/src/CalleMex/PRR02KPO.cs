/*
 * Sizes a picture to 400 by 600 and draws one heading string at position 20, 10.
 */
using System.Windows.Forms;


using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR02KPO : QualaTro.Algor.AlgorBase
    {
		public void A00()
{
PictureSize(400, 600);
font = Tabl("Verdana", 9, 0);
color = "128;48;16";
DrawString("Obliczenie kosztów produkcji", "font", color, 20, 10);
}
    }
}

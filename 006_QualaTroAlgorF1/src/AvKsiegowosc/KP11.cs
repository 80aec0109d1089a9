/*
 * Reads the year from the KP11 tool strip, draws header labels and the calculation month, then
 * runs KP11_rok with argument 7.
 */
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP11 : AlgorBase
    {
        public void A00()
        {
            rr = GetToolStripValue("KP11", "KP11_rok");
            font = Tabl("Verdana", 12, 0);
            font1 = Tabl("Courier New", 10, 0);
            font2 = Tabl("Verdana", 10, 0);
            color =  "0;0;0";
            color1 =  "128;48;16";
            color2 =  "48;128;16";
            // The same two labels appear at x 180/350 and 680/850, giving two matching column
            // pairs.
            DrawString("$$", "font1", color1, 180, 20);
            DrawString("PLN", "font1", color1, 350, 20);
            DrawString("$$", "font1", color1, 680, 20);
            DrawString("PLN", "font1", color1, 850, 20);
            DrawString("Miesiąc obliczeniowy:", "font1", color1, 130, 170);
            // The tool strip value is converted with ToInt before it is combined with mcKal.
            prrmm = MiesiacRok(mcKal, ToInt(rr));
            DrawString(ToString(prrmm), "font1", color1, 330, 170);
            RunAlgor("KP11_rok", 7);
        }
    }
}

/*
 * Sets fonts, colour strings and number formats, then runs A90, A50 and A60; A21 repeats only A50
 * and A60, leaving the setup values unchanged.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.F1.KsKp08x
{
    public partial class KP08X : AlgorBase
    {
        public void A00()
        {
            font = Tabl("Verdana", 9, 0);
            font1 = Tabl("Verdana", 11, 0);
            font2 = Tabl("Verdana", 10, 0);
            // Each colour is a semicolon-separated red;green;blue string, as color_red "255;0;0"
            // shows.
            color0 = "64;0;64";
            color1 = "0;32;128";
            color2 = "48;128;16";
            color3 = "0;0;0";
            color_red = "255;0;0";
            color_blue = "0;0;255";
            color = color0;
            // The three sections apply to positive, negative and zero values, so zero prints as
            // 0.00.
            format_n = "####,###,###,##0.00;-####,###,###,##0.00;0.00";
            format_i = "####,###,###,###0.";

            A90();
            A50();
            A60();
            HideButton("KP08X_oddzial", true);
            SetControlFocus("KP08X_konto");
        }

        public void A21()
        {
            A50();
            A60();
        }
    }
}

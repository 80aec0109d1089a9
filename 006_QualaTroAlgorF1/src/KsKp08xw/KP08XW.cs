
/*
 * Fills shared font, color and number-format fields, then runs A90, A50 and A60, hides a button
 * and focuses a control; A21 reruns just A50 and A60.
 */
namespace QualaTro.Algor.F1.KsKp08xw
{
    public partial class KP08XW : AlgorBase
    {
        public void A00()
        {
            font = Tabl("Verdana", 9, 0);
            font1 = Tabl("Verdana", 11, 0);
            font2 = Tabl("Verdana", 10, 0);

            color0 = "64;0;64";
            color1 = "0;32;128";
            color2 = "48;128;16";
            color3 = "0;0;0";
            color_red = "255;0;0";
            color_blue = "0;0;255";

            color = color0;

            // The three sections of this .NET custom format cover positive, negative and zero
            // values, so zero prints as 0.00.
            format_n = "####,###,###,##0.00;-####,###,###,##0.00;0.00";
            format_i = "####,###,###,###0.";

            A90();

            A50();
            A60();


            HideButton("KP08XW_oddzial", true);

            SetControlFocus("KP08XW_konto");

        }


        public void A21()
        {
            A50();
            A60();
        }

    }
}

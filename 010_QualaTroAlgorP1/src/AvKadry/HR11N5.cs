/*
 * Sets the shared font, color and number-mask fields to fixed values, then calls A03.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry
{
    public partial class HR11N5 : AlgorBase
    {
        public void A01()
        {

            font = Tabl("Verdana", 12, 0);


            font1 = Tabl("Courier New", 10, 0);
            font2 = Tabl("Verdana", 10, 0);
            // Colors are semicolon-separated red;green;blue strings.
            color = "0;0;0";
            color1 = "128;48;16";
            color2 = "48;128;16";
            colorred = "250;0;0";
            // Each mask has positive;negative;zero sections.
            maska = "####### ### ##0.;-####### ### ##0.;0.";
            maska1 = "############0.;-############0.;0.";
            // A03 runs only after every field above is assigned.
            A03();
        }
    }
}

/*
 * A00 sets the picture size, builds a Verdana 9 font value through Tabl, and draws one fixed
 * caption with the colour held in color.
 */
using System;
using System.Dynamic;
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS0414 // Field is assigned but its value is never used
namespace QualaTro.Algor.M1.CalleMex {
    using static System.Math;
    public class PRR02KLO : AlgorBase {
        public void A00() {
            PictureSize(400,600);
            font= Tabl("Verdana",9,0);
            // The colour is given as a string of three numbers separated by semicolons.
            color="128;48;16";
            // Size and colour are set on the lines above, before this single draw call.
            DrawString ("Obliczenie kalkulacji","font",color,20,10);
        }
    }
}
#pragma warning restore CS0219 // Variable is assigned but its value is never used
#pragma warning restore CS0414 // Field is assigned but its value is never used

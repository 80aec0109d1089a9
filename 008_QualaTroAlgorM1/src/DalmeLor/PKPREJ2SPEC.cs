/*
 * A00 sets font, colours, two number masks and empty Tpoz and Tdow tables, then runs COMBOSUB with
 * 27.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.DalmeLor
{
    public partial class PKPREJ2SPEC : AlgorBase
    {

        public void A00()
        {
            font = Tabl("Verdana", 9, 0);
            color0 = "64;0;64";
            color = "64;32;64";
            // Semicolons split positive, negative and zero sections; this mask shows up to four
            // decimals, the next exactly two.
            maska1 = "####### ### ##0.####;-####### ### ##0.####;0.####";
            maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";
            Tpoz = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
            Tdow = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
            RunAlgor("COMBOSUB", 27);
        }

    }
}

/*
 * A00 sets display defaults: a Verdana 9 font, two RGB colours, two number masks, and empty
 * four-slot records for Tpoz and Tnarz.
 */
using QualaTro;
using QualaTro.Algor.N1;

namespace QualaTro.Algor.N1.AvNarzedziownia
{
    public partial class NR01SPEC : AlgorBase
    {
        dynamic RpozC;
        dynamic Tnarz;
        public void A00()
        {
            font = (object)Tabl(new object[]
            { "Verdana", 9, 0 });
            color0 = "48;128;16";
            color = "64;0;64";
            // Sections apply to positive, negative and zero values; maska1 keeps up to four
            // decimals, maska2 exactly two.
            maska1 = "####### ### ##0.####;-####### ### ##0.####;0.####";
            maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";
            Tpoz = (object)Tabl(new object[]
            { "", "", 0, 0 });
            Tnarz = (object)Tabl(new object[]
            { "", "", 0, 0 });
        }
    }
}

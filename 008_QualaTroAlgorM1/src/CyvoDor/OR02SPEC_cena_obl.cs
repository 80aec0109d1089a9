/*
 * Recomputes cena1 from cena_obl plus a percentage margin only when cena_obl changed between A01
 * and A03, so A01 must run first to store the earlier value in TT1.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02SPEC_cena_obl : AlgorBase
    {
        public void A01()
        {
            TT1 = (object[])ReadField("cena_obl");
        }

        public void A03()
        {
            TT2 = (object[])ReadField("cena_obl");

            // Only the first elements are compared; an unchanged value skips the recalculation.
            if (!Equals(TT1[0], TT2[0]))
            {
                TGrid = (object[])ReadField2("cena_obl", "marza");
                TGridM = (object[])ReadFieldMaster("id_mg_cennik");

                //brutto z marżą
                if (TGrid[0] != 0m)
                {
                    if (TGrid[1] != 0m)
                    {

                        // The margin is rounded to two decimals before adding, e.g. 100 at 23
                        // gives 100 + 23.00 = 123.00.
                        cena_m = TGrid[0] + Round(TGrid[0] * TGrid[1] / 100m, 2);
                        SaveField("cena1", cena_m);
                    }

                }

            }
        }
    }
}

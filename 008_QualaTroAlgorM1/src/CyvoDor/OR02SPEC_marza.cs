/*
 * Adds a percentage markup from field marza to the price in cena_obl and stores the sum in cena1.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02SPEC_marza : AlgorBase
    {
        public void A03()
        {

            TGrid = ReadField2("cena_obl", "marza");
            TGridM = ReadFieldMaster("id_mg_cennik");

            // If either value is zero, nothing is saved.
            if (TGrid[0] != 0m && TGrid[1] != 0m)
            {
                // Only the markup term is rounded: 200 with 15 gives 200 + 30 = 230.
                cena_m = TGrid[0] + Round(TGrid[0] * TGrid[1] / 100m, 2);

                SaveField("cena1", cena_m);
            }

        }
    }
}

/*
 * Computes a percentage markup from two stored prices with a SQL query and saves the result to the
 * marza field.
 */
namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02NAPSPEC_cena1 : AlgorBase
    {
        public void A03()
        {
            TGrid = ReadField2("cena_obl", "cena1");
            // When TGrid[0] is zero, nothing is saved, since it becomes the divisor l2.
            if (TGrid[0] != decimal.Zero) {
                if (TGrid[1] != decimal.Zero) {
                    l1 = ToDecimal(TGrid[1]);
                    l2 = ToDecimal(TGrid[0]);
                    // For example, l1 = 120 and l2 = 100 give 20.00.
                    SqlSetCommand(" SELECT round(((:l1::numeric /:l2::numeric) - 1.00) * 100.00,2) ");
                    SqlAddParameterT<decimal>("l1", l1);
                    SqlAddParameterT<decimal>("l2", l2);
                    SqlOpenQuery();
                    TMarza_obl = ReadSelect();
                    SaveField("marza", TMarza_obl[0]);
                    return;
                }
                SaveField("marza", 0.00d);
            }
        }
}
}

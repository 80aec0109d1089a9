/*
 * Computes the percent markup of the second value read over the first with an SQL query and saves
 * it as marza.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02NAPSPEC2_cena1 : AlgorBase
    {
        public void A03()
        {
            TGrid = ReadField2("cena_obl", "cena1");
            // A zero first value saves nothing; the else pairs with the inner if.
            if (TGrid[0] != 0m)
                if (TGrid[1] != 0m)
                {
                    l1 = ToDecimal(TGrid[1]);
                    l2 = ToDecimal(TGrid[0]);
                    // For 80 and 100, this returns round((100/80-1)*100,2) = 25.00.
                    SqlSetCommand(@" SELECT round(((:l1/:l2)-1.00)*100::numeric,2) ");
                    SqlAddParameter(@"l1", TGrid[1]);
                    SqlAddParameter(@"l2", TGrid[0]);
                    SqlOpenQuery();
                    TMarza_obl = ReadSelect();
                    SaveField(@"marza", TMarza_obl[0]);
                }
                else
                    SaveField("marza", 0d);
        }
    }
}

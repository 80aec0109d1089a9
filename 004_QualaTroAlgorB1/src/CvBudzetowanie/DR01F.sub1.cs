/*
 * Sets my_sub to ":sub1" before calling RunAlgor("COMBOSUB", 2), the same pattern the sub2 class
 * uses.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.CvBudzetowanie
{
    public class DR01F_sub1 : AlgorBase
    {
        public void A03()
        {
            my_sub = ":sub1";
            RunAlgor("COMBOSUB", 2);
        }
    }
}

/*
 * Sets my_sub to ":sub2" before calling RunAlgor("COMBOSUB", 2), matching the sub1 class.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.CvBudzetowanie
{
    public class DR01F_sub2 : AlgorBase
    {
        public void A03()
        {
            my_sub = ":sub2";
            RunAlgor("COMBOSUB", 2);
        }
    }
}

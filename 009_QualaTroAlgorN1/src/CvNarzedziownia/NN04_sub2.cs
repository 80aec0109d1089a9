/*
 * Sets the inherited my_sub to ":sub2", then calls RunAlgor("COMBOSUB", 26).
 */
namespace QualaTro.Algor.N1.CvNarzedziownia
{
    public class NN04_sub2 : AlgorBase
    {
        public void A03()
        {
            my_sub = ":sub2";
            RunAlgor("COMBOSUB", 26);
        }
    }
}

/*
 * Sets the inherited my_sub to ":sub8", then calls RunAlgor("COMBOSUB", 26).
 */
namespace QualaTro.Algor.N1.CvNarzedziownia
{
    public class NN04_sub8 : AlgorBase
    {
        public void A03()
        {
            my_sub = ":sub8";
            RunAlgor("COMBOSUB", 26);
        }
    }
}

/*
 * Exposes one method that calls the inherited RunAlgor with fixed arguments.
 */
namespace QualaTro.Algor.N1.CvNarzedziownia
{
    public class NN04_id_na_zlec_rejestry : AlgorBase
    {

        public void A07()
        {
            RunAlgor("COMBOSUB", 26);
        }
    }
}

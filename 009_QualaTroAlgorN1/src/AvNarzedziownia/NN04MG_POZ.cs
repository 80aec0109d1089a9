/*
 * Provides method A00, which sets the member x to zero.
 */
namespace QualaTro.Algor.N1.AvNarzedziownia
{
    public partial class NN04MG_POZ : AlgorBase
    {
        public void A00()
        {
            x = 0;
        }
    }
}

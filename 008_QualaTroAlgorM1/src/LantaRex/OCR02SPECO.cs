
/*
 * An algorithm class whose single block, A01, does nothing.
 */
namespace QualaTro.Algor.M1.LantaRex
{
    public class OCR02SPECO : AlgorBase
    {
        public void A01()
        {
        }

    }

}

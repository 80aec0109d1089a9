/*
 * Runs ParagInit, then stores StanKasy's result in inherited member x.
 */
namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class STANKASY : AlgorBase
    {
        public new void A00()
        {
            ParagInit();
            x = StanKasy();
 }
    }
}

/*
 * As in KSKONTR_KR_anip, A05 hands "KSKONTR_KR_askrot" and 5 to the inherited RunAlgor.
 */
namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KSKONTR_KR_anumer : AlgorBase
    {
        public void A05()
        {
            RunAlgor("KSKONTR_KR_askrot", 5);
        }
    }
}

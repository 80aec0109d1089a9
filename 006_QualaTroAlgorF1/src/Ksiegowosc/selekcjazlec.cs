/*
 * Calling A01 runs the algorithm SELEKCJAZLEC_find with argument 5.
 */
using QualaTro.Algor;
using QualaTro.Algor.F1;
using System.Windows.Forms;



namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class SELEKCJAZLEC : AlgorBase
    {

        public void A01()
        {
            RunAlgor("SELEKCJAZLEC_find", 5);
        }
    }
}

/*
 * Calling A01 runs the algorithm SELEKCJAKONTR_find with argument 5.
 */
using QualaTro.Algor;
using QualaTro.Algor.F1;
using System.Windows.Forms;



namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class SELEKCJAKONTR : AlgorBase
    {

        public void A01()
        {
            RunAlgor("SELEKCJAKONTR_find", 5);
        }
    }
}

/*
 * Calling A01 runs the algorithm SELEKCJAPRAC_find with argument 5.
 */
using QualaTro.Algor;
using QualaTro.Algor.F1;
using System.Windows.Forms;



namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class SELEKCJAPRAC : AlgorBase
    {

        public void A01()
        {
            RunAlgor("SELEKCJAPRAC_find", 5);
        }

    }
}

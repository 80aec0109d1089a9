/*
 * Sets op to 2, calls A50, updates TKont, then calls A60, in that order.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KsKp07x
{
    public partial class KP07X : AlgorBase
    {
        /// <summary>
        /// Meni - brisanje
        /// </summary>
        public void A23()
        {
            op = 2; // delete

            A50();
            // TKont takes TablAdd's returned value, which is passed p_konto with a leading minus
            // sign.
            TKont = TablAdd(TKont, "-" + p_konto);
            A60();
        }
    }
}

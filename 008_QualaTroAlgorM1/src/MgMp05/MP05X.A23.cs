/*
 * A23 sets op to 2, calls A50, updates TKont through TablAdd, then calls A60.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgMp05
{
    public partial class MP05X : AlgorBase
    {
        public void A23()
        {
            op = 2;
            A50();
            // The text passed is a dash, then mag, a slash and ind, such as "-3/7".
            TKont = TablAdd(TKont, "-" + mag + "/" + ind);
            A60();
        }
    }
}

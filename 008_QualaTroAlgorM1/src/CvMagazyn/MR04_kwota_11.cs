/*
 * A03 only calls the inherited RunAlgor with "MR04_kwota_01" and 3.
 */
using System.Windows.Forms;


using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR04_kwota_11 : AlgorBase
    {
        public void A03()
        {
            this.RunAlgor("MR04_kwota_01", 3);
        }
    }
}

/*
 * A03 only calls the inherited RunAlgor with the name "MR04_kwota_umo" and the number 3.
 */
using System.Windows.Forms;


using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR04_kwota_aneksow : AlgorBase

    {        
        public void A03()
        {
            this.RunAlgor("MR04_kwota_umo", 3);
        }    
    }
}

/*
 * Same as the _n variant: reads both agreed-amount fields and stores their sum in kwota_umo_w.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.CvZakup
{
    //	Sumowanie kwot umowionych: kwota_umo_w_n + kwota_umo_w_v
    public class PRO05_kwota_umo_w_v : AlgorBase
    {
        public void A03()
        {
            T = (object[])ReadField( new[] { "kwota_umo_w_n", "kwota_umo_w_v" });
            								  		// Swapping the name order in ReadField would swap
            								  		// T[0] and T[1].
            								  		this.SaveField("kwota_umo_w", T[0] + T[1]);
        }
    }
}

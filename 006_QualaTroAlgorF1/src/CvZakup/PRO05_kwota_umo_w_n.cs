/*
 * Reads both agreed-amount fields through ReadField and saves their sum under kwota_umo_w.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.CvZakup
{
    //	Sumowanie kwot umowionych: kwota_umo_w_n + kwota_umo_w_v
    public class PRO05_kwota_umo_w_n : AlgorBase
    {
        public void A03()
        {
            T = (object[])ReadField( new[] { "kwota_umo_w_n", "kwota_umo_w_v" });
            								  		// T[0] and T[1] are taken in the order the names
            								  		// were passed to ReadField.
            								  		this.SaveField("kwota_umo_w", T[0] + T[1]);
        }
    }
}

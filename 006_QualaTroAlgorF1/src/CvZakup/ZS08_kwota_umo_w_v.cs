/*
 * A03 reads kwota_umo_w_n and kwota_umo_w_v through ReadField, adds the first and second values
 * and saves the result as kwota_umo_w.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.CvZakup
{
    public class ZS08_kwota_umo_w_v : AlgorBase
    {
        public void A03()
        {
            T = (object[])ReadField("kwota_umo_w_n", "kwota_umo_w_v");
            SaveField("kwota_umo_w", (T[0] + T[1]));
        }
    }
}

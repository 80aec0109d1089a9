/*
 * A03 reads kwota_an_w_n and kwota_an_w_v through ReadField, combines the two values with + and
 * stores the result in kwota_an_w.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.CvZakup
{
    public class ZS08S_kwota_an_w_n : AlgorBase
    {
        public void A03()
        {
            T = (object[])ReadField("kwota_an_w_n", "kwota_an_w_v");
            SaveField("kwota_an_w", (T[0] + T[1]));
        }
    }
}

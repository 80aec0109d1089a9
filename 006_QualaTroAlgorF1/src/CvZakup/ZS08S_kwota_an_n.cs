/*
 * A03 reads kwota_an_n and kwota_an_v through ReadField, joins the two returned values with + and
 * saves the result as kwota_an.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.CvZakup
{
    public class ZS08S_kwota_an_n : AlgorBase
    {
        public void A03()
        {
            T = (object[])ReadField("kwota_an_n", "kwota_an_v");
            SaveField("kwota_an", (T[0] + T[1]));
        }
    }
}

using System.Data.SqlClient;
using System.Windows.Forms;
using D = QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR01BLOK : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");
            if (!IsEmpty(T[0]))
            {
                SqlSetCommand("SELECT kraty.zaznacz_cu(:_id::bigint)", 0);
                SqlAddParameter("_id", T[0]);
                SqlOpenDml();
                GridRefreshMyForm("PRR01SPEC");
                GridRefresh("PRR01SPECD");
                GridRefresh("PRR01D");
            }
        }
    }
}

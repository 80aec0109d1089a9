/*
 * Sets icolor to 12 on a kr_zlec row and its kr_zlec_spec row, calls kraty.kr_zlec_dodatki_a10 for
 * the detail id, then refreshes the PRR02, PRR02D and PRR02SPEC grids.
 */
using System.Data.SqlClient;
using System.Windows.Forms;


#pragma warning disable 219

using QualaTro.Algor.M1;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR02D:AlgorBase
    {
        public void A10 ()
        {
            TM = ReadFieldMaster("id","icolor");
            T1 = ReadField ("id_kr_zlec_spec","id");

            // Both updates skip rows already at 12, and the kr_zlec row changes only while its
            // status is below 2.
            SqlSetCommand(" UPDATE kraty.kr_zlec SET icolor=12 WHERE id=:_id and coalesce(icolor,0)<>12 AND status<2; UPDATE kraty.kr_zlec_spec SET icolor=12 WHERE id=:_id1 AND coalesce(icolor,0)<>12; ");
            SqlAddParameter("_id", TM[0]);
            SqlAddParameterT<long>("_id1", T1[0]);
            SqlOpenDml();

            SqlSetCommand(" SELECT kraty.kr_zlec_dodatki_a10(:_id::bigint) ");
            SqlAddParameter("_id", T1[1]);
            SqlOpenDml();

            GridRefresh("PRR02", TM [0]);
            GridRefresh("PRR02D", T1 [1]);
            GridRefresh("PRR02", TM [0]);
            // PRR02SPEC is refreshed only when the detail row carries an id_kr_zlec_spec value.
            if (!IsEmpty(T1 [0])){
                GridRefresh("PRR02SPEC",T1[0]);
            }
        }
    }
}

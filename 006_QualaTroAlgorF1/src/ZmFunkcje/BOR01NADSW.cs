/*
 * Reads the current record id and the OR01 panel id, passes both as bigints to
 * zam.zam_nadruki_opisy_wstaw, then refreshes the OR01NAD grid.
 */
using Newtonsoft.Json;
using Npgsql;
using Npgsql.Schema;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.ZmFunkcje
{
    public class BOR01NADSW : AlgorBase
    {
        public void  A00 ()
        {
            T = ReadField("id");
            TMM = ReadFieldPanel("OR01","id"); //id zamówienia

            SqlSetCommand(" SELECT zam.zam_nadruki_opisy_wstaw( :_id::bigint,:_id_zam::bigint) ");
            // Only the first value of each field read is passed.
            SqlAddParameterT<long>("_id", T[0]);
            SqlAddParameterT<long>("_id_zam", TMM[0]);

            SqlOpenDml();

            GridRefreshMyForm("OR01NAD");
        }
    }
}

/*
 * Fetches mail, refreshes grid AE28K, then passes the first id_email value to iksys.mail_counter
 * and refreshes grid AE28.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{
    public class GETMAIL : AlgorBase
    {
        public void A00()
        {
            GetMailRun();
            GridRefresh("AE28K");
            T1 = ReadField("id_email");
            select = " select iksys.mail_counter( :id_email )";
            SqlSetCommand(select);
            // Only the first value read from id_email is bound, typed as long.
            SqlAddParameterT<long>("id_email", T1[0]);
            SqlOpenDml();
            GridRefresh("AE28");
        }
    }
}

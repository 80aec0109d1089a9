
/*
 * One entry point starts the inherited work-mail routine; the other calls a database mail counter.
 */
namespace QualaTro.Algor.A1.Administracja
{
    public class WORKMAIL : AlgorBase
    {

        public void A00()
        {
            WorkMail();
        }

        public void A01()
        {
            T1 = ReadField("id_email");
            Show(T1[0]);
            // Only the first id_email value is passed; grid AE28 is refreshed afterward.
            select = " select iksys.mail_counter( :id_email )";
            SqlSetCommand(select);
            SqlAddParameterT<long>("id_email", T1[0]);
            SqlOpenDml();
            GridRefresh("AE28");
        }
    }
}

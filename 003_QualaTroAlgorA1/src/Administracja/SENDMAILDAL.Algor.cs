/*
 * A00 calls SendMailDalInit; A01 calls SendMailDalNew, then runs iksys.mail_counter for the
 * current id_email and refreshes grid AE28.
 */
using System.Xml.Serialization;
using System.Data.Odbc;
using QualaTro;

namespace QualaTro.Algor.A1.Administracja
{
    public class SENDMAILDAL : AlgorBase
    {
        public void A00()
        {
			SendMailDalInit();
        }
        
        public void A01()
        {
			SendMailDalNew();
			
			// ReadField yields an array, and only its first element is bound.
			T1 = (object[]) ReadField("id_email");
			select = " select iksys.mail_counter( :id_email )";
			SqlSetCommand(select);
			SqlAddParameterT<long>("id_email", T1[0]);
			SqlOpenDml();
			
			GridRefresh("AE28");
        }			

    }
}

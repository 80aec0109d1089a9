/*
 * A00 is the only action, and it hands all work to the base class's SendMailRun.
 */
using System.Xml.Serialization;
using System.Data.Odbc;
using QualaTro;

namespace QualaTro.Algor.A1.Administracja
{
    public class SENDMAILRUN : AlgorBase
    {
        public void A00()
        {
			SendMailRun();
        }
        
    }
}

/*
 * A00 only calls the inherited SendMailDal routine; the class adds nothing else.
 */
using System.Web.SessionState;

using QualaTro.Algor;


using System.Web.UI;


using System.Net.Mail;

namespace QualaTro.Algor.A1.Administracja {
    public class BAE28DAL : AlgorBase {

        public void A00() {

            SendMailDal();

          }

        }
}

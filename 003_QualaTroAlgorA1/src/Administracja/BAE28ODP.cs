/*
 * A00 only calls the inherited SendMailOdp routine; the class has no other logic.
 */
using System.Web.SessionState;

using QualaTro.Algor;


using System.Web.UI;



using System.Net.Mail;

namespace QualaTro.Algor.A1.Administracja {
    public class BAE28ODP : AlgorBase {

        public void A00() {

            SendMailOdp();

          }

        }
}

using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using Clt;

using QualaTro.Algor;
using QualaTro.Cnf.SmartCore;


using System.Web.UI;
using Clt;



using System.Net.Mail;
using QualaTro.Algor.Mail;

namespace QualaTro.Algor.A1.Administracja {
    /// <summary>
    /// Action class for replying to mail in the AE28 module; delegates to the shared reply routine.
    /// </summary>
    public class BAE28ODP : AlgorBase {

        public void A00() {

            SendMailOdp();

          }

        }
}

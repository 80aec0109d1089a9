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
    /// Action class for the AE28 mail module; the screen entry point delegates to the shared send
    /// routine.
    /// </summary>
    public class BAE28DAL : AlgorBase {

        public void A00() {

            SendMailDal();

          }

        }
}

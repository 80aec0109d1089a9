/*
 * A01 refreshes MR10PRZEL through GridRefreshMyForm, the same call that the MR10PRZEL class makes
 * from its own A01.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.NorvoMex 
{
     public class MR10B : AlgorBase
     {
        public void A01()
        {
            this.GridRefreshMyForm("MR10PRZEL");
            return;
        }
     }
}

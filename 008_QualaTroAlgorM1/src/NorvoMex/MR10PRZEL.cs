/*
 * A01 passes this class's own name, MR10PRZEL, to GridRefreshMyForm, matching the call that
 * MR10B's A01 makes.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.NorvoMex 
{
     public class MR10PRZEL : AlgorBase
     {
        public void A01()
        {
            this.GridRefreshMyForm("MR10PRZEL");
            return;
        }
     }
}

/*
 * A00 only delegates, calling RunAlgor with PRDZ2 and 0, exactly as MR03P's A00 does.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.NorvoMex 
{
     public class MR03Z : AlgorBase
     {
        public void A00()
        {
            this.RunAlgor("PRDZ2",0);
            return;
        }
     }
}

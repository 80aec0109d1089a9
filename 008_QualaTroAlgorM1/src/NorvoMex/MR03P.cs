/*
 * A00 does nothing but delegate: it calls RunAlgor with the name PRDZ2 and a second argument of 0.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.NorvoMex 
{
     public class MR03P : AlgorBase
     {
        public void A00()
        {
            this.RunAlgor("PRDZ2",0);
            return;
        }
     }
}

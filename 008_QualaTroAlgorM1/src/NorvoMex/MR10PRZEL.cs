using QualaTro.Algor;
using System.Windows.Forms;
using QualaTro.Resource.M1SredniVsOracle.Magazyn.Ewidencja.Przelacznik__procedur;
using System.Data.SqlClient;
using CS01 = QualaTro.Resource.M1SredniVsOracle.Kadry.Slowniki.Tytuly_studiow.CSH_CS0249;
using Eden = QualaTro;

namespace QualaTro.Algor.M1.NorvoMex 
{
     public class MR10PRZEL : AlgorBase
     {
        public void A01()
        {
            // Reloads this form's MR10PRZEL grid, using the same call as MR10B.
            this.GridRefreshMyForm("MR10PRZEL");
            return;
        }
     }
}

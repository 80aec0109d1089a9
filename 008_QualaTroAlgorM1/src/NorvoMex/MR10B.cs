using QualaTro.Algor;
using System.Windows.Forms;
using QualaTro.Resource.M1SredniVsOracle.Magazyn.Ewidencja.Przelacznik__procedur;
using System.Data.SqlClient;
using CS01 = QualaTro.Resource.M1SredniVsOracle.Kadry.Slowniki.Tytuly_studiow.CSH_CS0249;
using Eden = QualaTro;

namespace QualaTro.Algor.M1.NorvoMex 
{
     public class MR10B : AlgorBase
     {
        public void A01()
        {
            // Reloads the MR10PRZEL grid on this form, so the list matches what MR10PRZEL shows.
            this.GridRefreshMyForm("MR10PRZEL");
            return;
        }
     }
}

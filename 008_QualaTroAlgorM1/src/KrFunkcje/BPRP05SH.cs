/*
 * Shows help explaining that choosing 'Status zlec.' limits the analysis to order items that
 * currently have that status.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class BPRP05SH : AlgorBase
    {
        public void A00()
        {
            ShowM(@"W przypadku wybrania opcji 'Status zlec.'
 do analizy wzięte będą tylko te pozycje zleceń,
 które w obecnej chwili posiadają wybrany status.","Kraty");
        }
    }
}

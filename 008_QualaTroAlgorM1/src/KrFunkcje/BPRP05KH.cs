/*
 * Shows a help message in a "Kraty" dialog: the 'Wciskane' and 'Zgrzewane' fields choose which
 * kinds are analysed, and selecting neither analyses both.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class BPRP05KH : AlgorBase
    {
        public void A00()
        {
            ShowM(@"Polami 'Wciskane' i 'Zgrzewane' możemy sterować rodzajem krat, stopni 
 jakie chcemy analizować.
 W przypadku nie wybrania żadnej opcji program analizuje zarówno wciskane jak i zgrzewane (kraty,stopnie).","Kraty");
        }
    }
}

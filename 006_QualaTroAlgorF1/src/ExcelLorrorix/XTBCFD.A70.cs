/*
 * Joins tab entries 0 through 18 into dane_do_insertu, a comma after each, including the last.
 */
using System.Windows.Forms;
using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
    public partial class XTBCFD : AlgorBase
    {

        public void A70()
        {
            // Cleared first so repeated calls don't append to an earlier result.
            dane_do_insertu = "";
            for (int i = 0; i <= 18; i++)
            {
                dane_do_insertu = dane_do_insertu + tab[i] + ",";
            }
        }

    }
}

/*
 * A00 only calls the inherited GridRefresh with the view name DR01W_BVIEW.
 */
using QualaTro.Algor;
using System.Windows;

using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class DR01W_BVIEW : AlgorBase
    {

        public void A00()
        {

            GridRefresh("DR01W_BVIEW");
        }


    }
}

/*
 * A00 takes the folder controller from the base class and calls its Open.
 */
using QualaTro.Algor;
using System.Windows;

using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KA39_FOLDER : AlgorBase
    {

        public void A00()
        {
            GetFolderController().Open();
        }

    }
}

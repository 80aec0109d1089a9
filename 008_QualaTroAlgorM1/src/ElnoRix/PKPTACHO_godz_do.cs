using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.ElnoRix
{
    /// <summary>
    ///     Wylicza ilość godzin w oparciu o poranek i wieczór
    /// </summary>
    public class PKPTACHO_godz_do : AlgorBase
    {
        /// <summary>
        ///     Przelicza dane godzinowe na ilośc godzin
        /// </summary>
        public void A03()
        {
            // A change to the end time reruns the shared hour calculation in PKPTACHO_godz.
            RunAlgor("PKPTACHO_godz", 3);
        }
    }
}

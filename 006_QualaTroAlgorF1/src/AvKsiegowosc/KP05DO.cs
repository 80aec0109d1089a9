/*
 * When A01 runs, reloads the data of the two combo boxes KP05DO_mc_kal1 and KP05DO_mc_kal2.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP05DO : AlgorBase
    {
        public void A01()
        {
            ReloadComboData("KP05DO_mc_kal1");
            ReloadComboData("KP05DO_mc_kal2");
        }
    }
}

/*
 * For a new record only, A01 calls the panel's save, begin-edit and set-current-cell steps in
 * order, targeting the id_ks_rach_bank cell; other records are left untouched.
 */
using System.Windows.Forms;

using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KS01_id_ks_rach_bank : AlgorBase
    {
        public void A01()
        {
            if (IsNew())
            {
                PanelSave();
                PanelBeginEdit();
                PanelSetCurrentCell("id_ks_rach_bank");
            }
        }
        
    }

}

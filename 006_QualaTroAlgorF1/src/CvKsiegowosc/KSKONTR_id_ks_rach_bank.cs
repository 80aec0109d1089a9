/*
 * For a new record, saves the panel, reopens it for editing and focuses the id_ks_rach_bank cell.
 */
namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KSKONTR_id_ks_rach_bank : AlgorBase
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

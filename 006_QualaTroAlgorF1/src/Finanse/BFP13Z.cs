/*
 * Reads the current record's id, saves the "ks_notaods" large object under it, then refreshes that
 * panel's grid.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFP13Z : AlgorBase
    {
        public void A00()
        {
            panelName = PanelName();
            // Only the first value read, T[0], is used by the steps below.
            T = ReadField("id");
            this.LargeObjectSave("ks_notaods", T[0], "", -1, true);
            this.GridRefresh(panelName, T[0]);
        }
    }
}

/*
 * Both handlers do the same two steps: reload the "date1" combo data of "OCA06A", then refresh
 * that grid.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LantaRex
{
    public class OCA06 : AlgorBase
    {
        public void A10()
        {
            ReloadComboData("OCA06A", "date1");
            GridRefresh("OCA06A");
        }

        public void A12()
        {
            ReloadComboData("OCA06A", "date1");
            GridRefresh("OCA06A");
        }
    }
}

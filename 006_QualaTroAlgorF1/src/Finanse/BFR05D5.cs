using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFR05D5 : AlgorBase
    {
        #region Algor

        public void A00()
        {
            panelName = PanelName();

            //do not edit anything above this line

            //parameters
            T = ReadField("id");

            LargeObjectSave("ks_wezwanie", T[0], "X", -1, true);
            GridRefresh(panelName, T[0]);
        }

        #endregion
    }
}

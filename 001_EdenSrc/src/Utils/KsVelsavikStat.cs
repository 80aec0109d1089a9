using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Sums of the ledger entries (F3 on KR01, KR02, KR03: typpoz 1, 4, 5): every numeric column
    /// of the panel summed over all its rows. (The file stands in src/Utils.)
    /// </summary>
    public class KsVelsavikStat : Form
    {
        public KsVelsavikStat(int typpoz, MyControlPanel panel)
        {
            GridStatHelper.Build(this, "Statystyka zapisów (" + typpoz + ")", panel, 0, panel.ControlPanelController.Count - 1);
        }
    }
}

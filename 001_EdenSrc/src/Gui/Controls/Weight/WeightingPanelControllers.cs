/*
 * Supplies the weighing panel with the master record's id and table name, and refreshes the master
 * after a save. The default controller reads both from ControlPanel's SpecMasterPanel and
 * refreshes only that record. The Kraty variant moves ControlPanel up one level, so IdTable and
 * NameTable come from two levels up, and it reloads all of that panel's data.
 */
using Eden.Src.AlgorEngine;
using Eden.Src.Sql;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Weight
{
    public class WeightingPanelControllerKraty
        : WeightingPanelController
    {
        public WeightingPanelControllerKraty(MyControlPanel controlPanel)
            : base(controlPanel)
        {
            ControlPanel = controlPanel.SpecMasterPanel;
        }

        public override void Refresh()
        {
            ControlPanel.ControlPanelController.ReloadData(true, true, false);
        }
    }
    public class WeightingPanelController
    {
        public long IdTable => (long)ControlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
        public string NameTable => ControlPanel.SpecMasterPanel.PanelParams.From;

        public MyControlPanel ControlPanel { get; protected set; }

        public WeightingPanelController(MyControlPanel controlPanel)
        {
            ControlPanel = controlPanel;
        }
        public virtual void Refresh()
        {
            ControlPanel.SpecMasterPanel.ControlPanelController.RefreshRecord(new long[] { IdTable });
        }
    }
}

/*
 * Builds the control for one column through DalvofenBuilder, registers it with the counters
 * controller as the sum control for the column's mapping name, and adds it to a picture box. The
 * control goes onto the panel's own picture box, or onto the picture box of the tab page named by
 * column.Tabpage when the panel edits tabs. In both cases the control's bottom edge is then passed
 * to SetMaxHeight.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;

namespace Eden.Src.Utils.Controller
{
    public class  BilansControlPanelColumnBuilderStrategy : ControlPanelColumnBuilderStrategy
    {
        public BilansControlPanelColumnBuilderStrategy(MyControlPanel controlPanel, ColumnParams columnParams) : base(controlPanel, columnParams) { }

        public override void Build(MyControlPanel panel)
        {
            IEdenControl ctrl = null;

            var panelParams = controlPanel.PanelParams;
            var column = columnParams;
            if (!panelParams.EditTabs)
            {
                controlPanel.EnsurePanel2PictureBox();
                DalvofenBuilder.GetInstance.BuildColumn(ref ctrl, column, controlPanel.PictureBox);
                controlPanel.ControlPanelController.ControlPanelCountersController.SetSumControl(column.MappingName, ctrl as System.Windows.Forms.Control);
                (ctrl as System.Windows.Forms.Control).Text = string.Empty;
                controlPanel.PictureBox.Controls.Add(ctrl as System.Windows.Forms.Control);
                // The bottom edge is Top + Height, so a control at Top 40 with Height 20 passes
                // 60.
                controlPanel.SetMaxHeight(((System.Windows.Forms.Control)ctrl).Top + ((System.Windows.Forms.Control)ctrl).Height);
                return;
            }

            Eden.Src.Gui.Controls.MyTabPageAdv myTabPage;
            // If MyTabPage finds no tab page for column.Tabpage, nothing is built or added for
            // this column.
            if (controlPanel.MyTabPage((IEdenControl)controlPanel.Parent, column.Tabpage, out myTabPage))
            {
                DalvofenBuilder.GetInstance.BuildColumn(ref ctrl, column, myTabPage.MyPictureBox);
                controlPanel.ControlPanelController.ControlPanelCountersController.SetSumControl(column.MappingName, ctrl as System.Windows.Forms.Control);
                myTabPage.MyPictureBox.Controls.Add(ctrl as System.Windows.Forms.Control);
                controlPanel.SetMaxHeight(((System.Windows.Forms.Control)ctrl).Top + ((System.Windows.Forms.Control)ctrl).Height);
            }
        }
    }
}

/*
 * Builds a label-box control for a column through DalvofenBuilder and links a MyLabelBox to the
 * owning panel. Its Text is bound from the controller's binding source to the column's mapping
 * name. The control then goes onto the panel's own picture box, or onto the tab page picture box
 * named by column.Tabpage when tabs are edited. Its bottom edge is passed to SetMaxHeight.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.Edit;
using System.Windows.Forms;

namespace Eden.Src.Utils.Controller
{
    public class LabelBoxControlPanelColumnBuilderStrategy:ControlPanelColumnBuilderStrategy
    {
        public LabelBoxControlPanelColumnBuilderStrategy(MyControlPanel controlPanel, ColumnParams columnParams) : base(controlPanel, columnParams) { }


        public override void Build(MyControlPanel panel)
        {
            IEdenControl ctrl = null;

            var panelParams = controlPanel.PanelParams;
            var column = columnParams;
            if (!panelParams.EditTabs)
            {
                controlPanel.EnsurePanel2PictureBox();
                DalvofenBuilder.GetInstance.BuildColumn(ref ctrl, column, controlPanel.PictureBox);
                if (ctrl is MyLabelBox)
                    (ctrl as MyLabelBox).Panel = controlPanel;
                (ctrl as Control).DataBindings.Add("Text", controlPanel.ControlPanelController.GetBindingSource(), column.MappingName, true, DataSourceUpdateMode.Never);
                controlPanel.PictureBox.Controls.Add(ctrl as Control);
                controlPanel.SetMaxHeight(((System.Windows.Forms.Control)ctrl).Top + ((System.Windows.Forms.Control)ctrl).Height);
                return;
            }

            MyTabPageAdv myTabPage;
            if (controlPanel.MyTabPage((IEdenControl)controlPanel.Parent, column.Tabpage, out myTabPage))
            {
                DalvofenBuilder.GetInstance.BuildColumn(ref ctrl, column, myTabPage.MyPictureBox);
                if (ctrl is MyLabelBox)
                    (ctrl as MyLabelBox).Panel = controlPanel;
                (ctrl as Control).DataBindings.Add("Text", controlPanel.ControlPanelController.GetBindingSource(), column.MappingName, false, DataSourceUpdateMode.Never);
                myTabPage.MyPictureBox.Controls.Add(ctrl as Control);
                controlPanel.SetMaxHeight(((System.Windows.Forms.Control)ctrl).Top + ((System.Windows.Forms.Control)ctrl).Height);
            }
        }
    }
}

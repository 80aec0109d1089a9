/*
 * Creates a DynamicLabel for a column and places it on the control panel's picture box, or on the
 * matching tab page's picture box when the panel edits tabs. It then reports the label's bottom
 * edge to SetMaxHeight.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;

namespace Eden.Src.Utils.Controller
{
    public class DynamicLabelControlPanelColumnBuilderStrategy: ControlPanelColumnBuilderStrategy
    {
        public DynamicLabelControlPanelColumnBuilderStrategy(MyControlPanel controlPanel, ColumnParams columnParams) : base(controlPanel, columnParams) { }

        public override void Build(MyControlPanel panel)
        {
            // The mode check and the sizing use the panel argument, while the picture box and the
            // label's owner come from the controlPanel field.
            var panelParams = panel.PanelParams;

            DynamicLabel dynamicLabel;
            var column = columnParams;
            if (!panelParams.EditTabs)
            {
                panel.EnsurePanel2PictureBox();
                dynamicLabel = new DynamicLabel(column, controlPanel.PictureBox, controlPanel);
                panel.SetMaxHeight(dynamicLabel.Top + dynamicLabel.Height);
                controlPanel.PictureBox.Controls.Add(dynamicLabel);
                return;
            }

            MyTabPageAdv myTabPage;
            if (controlPanel.MyTabPage((IEdenControl)controlPanel.Parent, column.Tabpage, out myTabPage))
            {
                dynamicLabel = new DynamicLabel(column, myTabPage.MyPictureBox, controlPanel);
                myTabPage.MyPictureBox.Controls.Add(dynamicLabel);
                // In the tab path 30 is added to the bottom edge, so a label at Top 100 with
                // Height 20 passes 150.
                panel.SetMaxHeight(dynamicLabel.Top + dynamicLabel.Height + 30);
            }
        }
    }
}

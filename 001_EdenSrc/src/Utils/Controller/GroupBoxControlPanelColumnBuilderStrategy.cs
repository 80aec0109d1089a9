/*
 * Adds a static group box built from the column params to the panel's picture box after
 * EnsurePanel2PictureBox. It ignores EditTabs and does not call SetMaxHeight.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;

namespace Eden.Src.Utils.Controller
{
    public class  GroupBoxControlPanelColumnBuilderStrategy: ControlPanelColumnBuilderStrategy
    {
        public GroupBoxControlPanelColumnBuilderStrategy(MyControlPanel controlPanel, ColumnParams columnParams) : base(controlPanel, columnParams) { }


        public override void Build(MyControlPanel panel)
        {
            var groupBox = new MyGroupBoxStatic(columnParams);
            panel.EnsurePanel2PictureBox();
            panel.PictureBox.Controls.Add(groupBox);
        }
    }
}

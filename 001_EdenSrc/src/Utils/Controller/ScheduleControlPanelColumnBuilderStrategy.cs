/*
 * Places a MySchedule2 built from the column onto the panel's picture box. When the panel edits
 * tabs, it goes onto the picture box of the tab page named by column.Tabpage instead. No height is
 * passed to SetMaxHeight.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;

namespace Eden.Src.Utils.Controller
{
    public class ScheduleControlPanelColumnBuilderStrategy: ControlPanelColumnBuilderStrategy
    {
        public ScheduleControlPanelColumnBuilderStrategy(MyControlPanel controlPanel, ColumnParams columnParams) : base(controlPanel, columnParams) { }


        public override void Build(MyControlPanel panel)
        {
            var panelParams = panel.PanelParams;
            var column = columnParams;
            if (!panelParams.EditTabs)
            {
                controlPanel.EnsurePanel2PictureBox();
                var s = new Eden.Src.MySchedule2(column,controlPanel.PictureBox);
                controlPanel.PictureBox.Controls.Add(s);
                return;
            }

            MyTabPageAdv myTabPage;
            // The mode check and the tab lookup use the panel argument and its Parent, while both
            // constructions pass the controlPanel field's picture box.
            if (panel.MyTabPage((IEdenControl)panel.Parent, column.Tabpage, out myTabPage))
            {
                var s = new MySchedule2(column, controlPanel.PictureBox);
                myTabPage.MyPictureBox.Controls.Add(s);
            }
        }
    }
}

/*
 * Builds a caption control for a column through DalvofenBuilder. When a control comes back, it is
 * named after the column's mapping name, added to the target picture box, and its bottom edge is
 * passed to SetMaxHeight. The target is the panel's own picture box, or the picture box of the tab
 * page given by column.Tabpage when the panel edits tabs.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;

namespace Eden.Src.Utils.Controller
{
    public class  CaptionControlPanelColumnBuilderStrategy : ControlPanelColumnBuilderStrategy
    {
        public CaptionControlPanelColumnBuilderStrategy(MyControlPanel controlPanel, ColumnParams columnParams) : base(controlPanel, columnParams) { }

        public override void Build(MyControlPanel panel)
        {
            IEdenControl ctrl = null;

            var panelParams = controlPanel.PanelParams;
            var column = columnParams;
            if (!panelParams.EditTabs)
            {
                controlPanel.EnsurePanel2PictureBox();
                DalvofenBuilder.GetInstance.BuildColumn(ref ctrl, column, controlPanel.PictureBox);
                // A null result from BuildColumn means this column gets no control, so nothing is
                // added and SetMaxHeight is not called.
                if (ctrl != null)
                {
                    ctrl.Name = column.MappingName;
                    controlPanel.PictureBox.Controls.Add(ctrl as System.Windows.Forms.Control);
                    controlPanel.SetMaxHeight(((System.Windows.Forms.Control)ctrl).Top + ((System.Windows.Forms.Control)ctrl).Height );
                }

                return;
            }

            Eden.Src.Gui.Controls.MyTabPageAdv myTabPage;
                if (controlPanel.MyTabPage((IEdenControl)controlPanel.Parent, column.Tabpage, out myTabPage))
            {
                DalvofenBuilder.GetInstance.BuildColumn(ref ctrl, column, myTabPage.MyPictureBox);
                if (ctrl != null)
                {
                    ctrl.Name = column.MappingName;
                    myTabPage.MyPictureBox.Controls.Add(ctrl as System.Windows.Forms.Control);
                    controlPanel.SetMaxHeight(((System.Windows.Forms.Control)ctrl).Top + ((System.Windows.Forms.Control)ctrl).Height);
                }

            }
        }
    }
}

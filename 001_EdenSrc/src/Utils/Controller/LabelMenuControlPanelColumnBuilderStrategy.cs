/*
 * Builds a menu-panel entry for a column: a painted button sized from the column width, plus any
 * extra control the builder singleton returns. That control is named after the column's mapping
 * name and added to the menu panel.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;

namespace Eden.Src.Utils.Controller
{
    public class LabelMenuControlPanelColumnBuilderStrategy : ControlPanelColumnBuilderStrategy
    {
        public LabelMenuControlPanelColumnBuilderStrategy(MyControlPanel controlPanel, ColumnParams columnParams) : base(controlPanel, columnParams)
        {
        }

        public override void Build(MyControlPanel panel)
        {
            controlPanel.EnsureMenuPanel();

            // Only a width of exactly zero falls back to 120; any other value passes through
            // unchanged.
            var width = columnParams.Width  == 0 ? 120 : columnParams.Width;

            MyButtonPaint.Create(columnParams.ToControlParams(), controlPanel.MenuPanel, width);

            IEdenControl control = null;
            DalvofenBuilder.GetInstance.BuildColumn(ref control, columnParams, controlPanel.MenuPanel);
            if (control != null)
            {
                control.Name = columnParams.MappingName;
                controlPanel.MenuPanel.Controls.Add(control);
            }
        }
    }
}

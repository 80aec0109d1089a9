/*
 * Adds the column as a bound grid column, calling EnsureGrid before touching controlPanel.Grid.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;

namespace Eden.Src.Utils.Controller
{
    public class GridControlPanelColumnBuilderStrategy : ControlPanelColumnBuilderStrategy
    {
        public GridControlPanelColumnBuilderStrategy(MyControlPanel controlPanel, ColumnParams columnParams) : base(controlPanel, columnParams)
        {
        }

        public override void Build(MyControlPanel panel)
        {
            controlPanel.EnsureGrid();

            var col = new MyGridBoundColumn(columnParams, controlPanel);
            controlPanel.Grid.GridBoundColumns.Add(col);

            // Widths of 10 or less keep the grid's default width; for example, 80 is cast to int
            // and stored, while 8 is ignored.
            if(columnParams.Width > 10)
            {
                controlPanel.Grid.Model.ColWidths[col.MappingName] = (int)columnParams.Width;
            }

            // Check box columns size themselves to their content.
            if(columnParams.ClassName == "CheckBox")
            {
                col.StyleInfo.AutoSize = true;
            }
        }
    }
}

/*
 * For a hidden column, only the mapping names icolor, icolor2, f_icolor and f_icolor2 produce
 * anything. Each of these adds a bound column to the panel's grid and is marked hidden in the grid
 * model's HideCols. Every other hidden column builds nothing.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;

namespace Eden.Src.Utils.Controller
{
    public class HiddenColumnControlPanelColumnBuilderStrategy: ControlPanelColumnBuilderStrategy
    {
        public HiddenColumnControlPanelColumnBuilderStrategy(MyControlPanel controlPanel, ColumnParams columnParams) : base(controlPanel, columnParams) { }


        public override void Build(MyControlPanel panel)
        {
            Eden.Src.Gui.ColumnParams column = columnParams;
            //Jezeli kolumna to color, to tworzymy GridBoundColumn
            if (column.MappingName == "icolor" || column.MappingName == "icolor2" || column.MappingName == "f_icolor" || column.MappingName == "f_icolor2")
            {
                panel.EnsureGrid();
                MyGridBoundColumn ctrl = new MyGridBoundColumn(column, panel);
                panel.Grid.GridBoundColumns.Add(ctrl);
                panel.Grid.Model.HideCols[column.MappingName] = true;
            }
        }
    }
}

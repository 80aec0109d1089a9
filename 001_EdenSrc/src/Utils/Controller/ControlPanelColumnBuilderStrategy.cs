/*
 * Base class for the column builders: each subclass keeps the panel and column parameters from its
 * constructor and adds its controls in Build, which does nothing here. The subclasses shown work
 * on the stored panel, not the Build argument.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;

namespace Eden.Src.Utils.Controller
{
    public abstract class ControlPanelColumnBuilderStrategy
    {
        protected readonly MyControlPanel controlPanel;
        protected readonly ColumnParams columnParams;

        protected ControlPanelColumnBuilderStrategy(MyControlPanel controlPanel, ColumnParams columnParams)
        {
            this.controlPanel = controlPanel;
            this.columnParams = columnParams;
        }

        public virtual void Build(MyControlPanel panel)
        {
        }
    }
}

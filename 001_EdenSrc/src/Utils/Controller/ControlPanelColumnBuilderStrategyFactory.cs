/*
 * Picks the builder for one column from its one-letter GridEdit code and returns it unbuilt, so
 * the caller still has to call Build. G gives a grid column, C a toolstrip combo box and T another
 * toolstrip item. M gives a button in the menu panel, and E, X, S, B, Q, U, P and R each map to
 * their own builder. Every branch returns a new object, so Create never returns null. Any code
 * that matches no case gets the hidden-column builder.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;

namespace Eden.Src.Utils.Controller
{
    public static class ControlPanelColumnBuilderStrategyFactory
    {
        public static ControlPanelColumnBuilderStrategy Create(MyControlPanel controlPanel, ColumnParams columnParams)
        {
            // Matching is exact and case-sensitive: "g", "G " and a null code all fall to the
            // default branch.
            switch (columnParams.GridEdit)
            {
                case "G":
                    {
                        return new GridControlPanelColumnBuilderStrategy(controlPanel, columnParams);
                    }
                case "C":
                    {
                        // dodawane do toolstrip
                        return new ToolStripComboBoxControlPanelColumnBuilderStrategy(controlPanel, columnParams);
                    }
                case "T":
                    {
                        // dodawane do toolstrip
                        return new ToolStripItemControlPanelColumnBuilderStrategy(controlPanel, columnParams);
                    }
                case "M":
                    {
                        // Wyświetlane jako przyciski w panelu
                        return new LabelMenuControlPanelColumnBuilderStrategy(controlPanel, columnParams);
                    }
                case "E":
                    {
                        return new EditControlPanelColumnBuilderStrategy(controlPanel, columnParams);
                    }
                case "X":
                    {
                        return new CaptionControlPanelColumnBuilderStrategy(controlPanel, columnParams);
                    }
                case "S":
                    {
                        return new LabelBoxControlPanelColumnBuilderStrategy(controlPanel, columnParams);
                    }
                case "B":
                    {
                        return new BilansControlPanelColumnBuilderStrategy(controlPanel, columnParams);
                    }
                case "Q":
                    {
                        return new DynamicLabelControlPanelColumnBuilderStrategy(controlPanel, columnParams);
                    }
                case "U":
                    {
                        return new ScheduleControlPanelColumnBuilderStrategy(controlPanel, columnParams);
                    }
                case "P":
                    {
                        return new PanelControlPanelColumnBuilderStrategy(controlPanel, columnParams);
                    }
                case "R":
                    {
                        return new GroupBoxControlPanelColumnBuilderStrategy(controlPanel, columnParams);
                    }
                // Unknown or missing codes still get a builder, so a column is never dropped at
                // this step.
                default:
                    {
                        return new HiddenColumnControlPanelColumnBuilderStrategy(controlPanel, columnParams);
                    }
            }
        }
    }
}

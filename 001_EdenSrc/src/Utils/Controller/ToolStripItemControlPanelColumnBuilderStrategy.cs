/*
 * Adds one toolstrip item for the column to the first toolstrip and chooses its kind from
 * ClassName. A caption label goes in front unless the item is a check box or the text is blank.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using System.Windows.Forms;

namespace Eden.Src.Utils.Controller
{
    public class ToolStripItemControlPanelColumnBuilderStrategy : ControlPanelColumnBuilderStrategy
    {
        public ToolStripItemControlPanelColumnBuilderStrategy(MyControlPanel controlPanel, ColumnParams columnParams) : base(controlPanel, columnParams)
        {
        }

        public override void Build(MyControlPanel panel)
        {
            controlPanel.EnsureToolstrip();

            ToolStripItem t;
            // Currency, CheckBox, LabelBox and DateTimePicker get their own item types; any other
            // class name, null included, becomes a plain text box.
            switch (columnParams.ClassName)
            {
                case "Currency":
                    t = new MyToolStripCurrencyTextBox(controlPanel, columnParams);
                    break;
                case "CheckBox":
                    t = new MyToolStripCheckBox(controlPanel, columnParams);
                    break;
                case "LabelBox":
                    t = new MyToolStripLabel2(controlPanel, columnParams);
                    break;
                case "DateTimePicker":
                    t = new MyToolStripDateTimePicker(controlPanel, columnParams);
                    break;
                default:
                    t = new MyToolStripTextBox(controlPanel, columnParams);
                    break;
            }

            // Check boxes get no separate label, and whitespace-only text gives no label for any
            // kind.
            if (!string.IsNullOrEmpty(columnParams.Tekst.Trim()) && columnParams.ClassName != "CheckBox")
            {
                // Unlike the combo-box builder, this label is given no Name.
                var l = new ToolStripLabel(columnParams.Tekst.Trim()) { Font = controlPanel.GetFont() };
                controlPanel.ToolStrips[0].Items.Add(l);
            }

            // The item is added after its label, so the label comes first in the strip.
            controlPanel.ToolStrips[0].Items.Add(t);
        }
    }
}

/*
 * Adds a combo box for the column to the first toolstrip, with a caption label in front of it when
 * the column text is not blank.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using System.Windows.Forms;

namespace Eden.Src.Utils.Controller
{
    public class ToolStripComboBoxControlPanelColumnBuilderStrategy : ControlPanelColumnBuilderStrategy
    {
        public ToolStripComboBoxControlPanelColumnBuilderStrategy(MyControlPanel controlPanel, ColumnParams columnParams) : base(controlPanel, columnParams)
        {
        }

        public override void Build(MyControlPanel panel)
        {
            controlPanel.EnsureToolstrip();

            var t = new MyToolStripComboBox(controlPanel, columnParams);
            // Text made only of spaces counts as empty, so no label is added.
            if (!string.IsNullOrEmpty(columnParams.Tekst.Trim()))
            {
                // The label takes the combo box name plus "_label", and uses the panel font.
                var l = new ToolStripLabel(columnParams.Tekst.Trim()) { Name = t.Name + "_label", Font = controlPanel.GetFont() };
                controlPanel.ToolStrips[0].Items.Add(l);
            }

            // The label is added first, so it comes before the box in the item order.
            controlPanel.ToolStrips[0].Items.Add(t);
        }
    }
}

/*
 * Hosts a currency edit box on a panel's toolbar and keeps the panel's Algor in step with its
 * text. Its name, width, digit counts and separators come from a column definition. Every text
 * change, and F7, passes the text to the Algor under the item's name and calls RunAlgor, each with
 * its own code. F8 clears the field.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Tools;

namespace Eden.Src.Gui.Controls.ToolStrip
{
    public class MyToolStripCurrencyTextBox : ToolStripControlHost, IValueable
    {
        private MyControlPanel panel;

        public MyToolStripCurrencyTextBox(MyControlPanel panel, ColumnParams colPar) :        // I hava passed CurrencyEdit as ToolStripControlHost Parameter
                                  base(new CurrencyEdit())
        {
            CurrencyEdit cc = CurrencyTextBoxControl;

            this.panel = panel;
            this.AutoSize = false;
            // The name combines panel and column, so the Algor variable name is distinct for each
            // column of a panel.
            this.Name = panel.Name + "_" + colPar.MappingName;
            int width;
            // A width of zero or less falls back to 120 pixels.
            if (colPar.Width <= 0)
                width = 120;
            else
                width = colPar.Width;
            this.Width = width;

            this.Text = "";
            this.TextChanged += MyToolStripTextBox_TextChanged;
            if (colPar.Prec > 0)
                cc.TextBox.CurrencyNumberDigits = (int)colPar.Prec;
            if (colPar.Scale > 0)
                cc.TextBox.CurrencyDecimalDigits = (int)colPar.Scale;
            cc.ShowCalculator = false;

            cc.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            cc.AutoScaleMode = AutoScaleMode.Font;

            // Uses no currency symbol, a dot as the decimal separator and a space between digit
            // groups, whatever the system culture. A null value shows as an empty box.
            cc.TextBox.CurrencySymbol = string.Empty;
            cc.TextBox.CurrencyDecimalSeparator = ".";
            cc.TextBox.CurrencyGroupSeparator = " ";
            // Without a Prec value, CurrencyNumberDigits falls back to 10.
            if (colPar.Prec <= 0)
                cc.TextBox.CurrencyNumberDigits = 10;
            cc.TextBox.NullString = string.Empty;
            this.Text = string.Empty;
            cc.TextAlign = HorizontalAlignment.Right;
            Font = DalvofenPar.EdenFont;


        }
        /// <summary>
        /// Fires on each change, including the clearing done by F8, and calls RunAlgor with code 5.
        /// </summary>
        private void MyToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            panel.ControlPanelController.Algor.DodajZmienna(Name, Text);
            panel.ControlPanelController.Algor.RunAlgor(Name, 5);
        }

        /// <summary>
        /// F7 sends the current text to the Algor, calls RunAlgor with 4 and consumes the key. F8
        /// clears the field and consumes the key. Any other message whose WParam is 110 is
        /// rewritten to 190 before normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData.ToString().Contains("F7"))
            {
                panel.ControlPanelController.Algor.DodajZmienna(this.Name, this.Text);
                panel.ControlPanelController.Algor.RunAlgor(this.Name, 4);
                return true;
            }
            else if (keyData.ToString().Contains("F8"))
            {
                this.Text = "";
                return true;
            }
            else if ((int)msg.WParam == 110)
                msg.WParam = new IntPtr(190);   
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public CurrencyEdit CurrencyTextBoxControl
        {
            get { return Control as CurrencyEdit; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.panel = null;
                //release the object to avoid memory leaks when disposing.
            }
            base.Dispose(disposing);
        }

        object IValueable.Value
        {
            get
            {
                return this.Text;
            }
            set
            {
                decimal decimals;
                // The value is parsed with the current culture; text that does not parse leaves
                // the field unchanged.
                if (Decimal.TryParse(value.ToString(), out decimals))
                this.Text = decimals.ToString();
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Tool window (F3 on the SR01POZ invoice lines) with the invoice's net value summed from the
    /// first line down to the current one, each line ilosc * cena rounded to 2 places; Up and Down
    /// move the grid's current line and recalculate, Escape closes. PozDokMagStat sums the
    /// warehouse document the same way. (Namespace of PozDokMagStat; the file stands in src/Utils.)
    /// </summary>
    public class PozFakStat : Form
    {
        protected Label label1;
        protected Syncfusion.Windows.Forms.Tools.CurrencyTextBox currencyTextBox1;
        private readonly MyGridDataBoundGrid grid;

        public PozFakStat(MyGridDataBoundGrid grid)
        {
            this.grid = grid;
            Text = "Statystyka";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 44);
            label1 = new Label { Text = "Wartość faktury netto", Location = new Point(8, 14), AutoSize = true };
            currencyTextBox1 = new Syncfusion.Windows.Forms.Tools.CurrencyTextBox { Location = new Point(150, 10), Width = 140, ReadOnly = true };
            currencyTextBox1.KeyDown += currencyTextBox_KeyDown;
            Controls.Add(label1);
            Controls.Add(currencyTextBox1);
            CalculateSaldo(grid);
        }

        protected virtual void CalculateSaldo(MyGridDataBoundGrid grid)
        {
            decimal wartosc = 0;
            try
            {
                for (int wiersz = grid.CurrentCell.RowIndex; wiersz > 0; wiersz--)
                {
                    int pozycja = grid.Binder.RowIndexToPosition(wiersz);
                    object ilosc = grid.Panel.ControlPanelController.GetCellValue(pozycja, "ilosc");
                    object cena = grid.Panel.ControlPanelController.GetCellValue(pozycja, "cena");
                    if (ilosc is decimal && cena is decimal)
                        wartosc += decimal.Round((decimal)ilosc * (decimal)cena, 2, MidpointRounding.AwayFromZero);
                }
            }
            catch (Exception exc)
            {
                Messages.ShowError("Operacja nie mogła zostać wykonana", exc, true);
            }
            currencyTextBox1.DecimalValue = wartosc;
        }

        private void currencyTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                int row = grid.CurrentCell.RowIndex + (e.KeyCode == Keys.Up ? -1 : 1);
                if (row >= 1 && row <= grid.Binder.RecordCount)
                {
                    grid.CurrentCell.MoveTo(GridRangeInfo.Row(row));
                    CalculateSaldo(grid);
                }
                e.Handled = true;
            }
        }
    }
}

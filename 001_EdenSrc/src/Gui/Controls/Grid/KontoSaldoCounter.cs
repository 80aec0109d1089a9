using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Eden.Src.Utils.DataSource;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// F4 on a decree grid: totals the kwota of the rows shown in the grid whose konto_wn
    /// (debit) or konto_ma (credit) starts with the account typed at the top, and shows debit,
    /// credit and balance. The account can be changed and counted again.
    /// </summary>
    public class KontoSaldoCounter : Form
    {
        protected readonly MyGridDataBoundGrid grid;
        protected readonly TextBox kontoBox = new TextBox { Location = new Point(90, 12), Width = 200 };
        protected readonly Label wynik = new Label { Location = new Point(12, 48), AutoSize = true, Font = new Font(FontFamily.GenericMonospace, 10f) };

        public KontoSaldoCounter(string konto, MyGridDataBoundGrid grid)
        {
            this.grid = grid;
            Text = "Saldo konta";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 180);
            var label = new Label { Text = "Konto", Location = new Point(12, 15), AutoSize = true };
            var licz = new Button { Text = "Oblicz", Location = new Point(300, 10) };
            var zamknij = new Button { Text = "Zamknij", Location = new Point(300, 140), DialogResult = DialogResult.Cancel };
            licz.Click += (s, e) => Count();
            Controls.AddRange(new Control[] { label, kontoBox, licz, wynik, zamknij });
            AcceptButton = licz;
            CancelButton = zamknij;
            kontoBox.Text = konto ?? string.Empty;
            Load += (s, e) => Count();
        }

        /// <summary>Whether a row takes part; every row shown in the grid does.</summary>
        protected virtual bool Takes(IGridDataSourceRowView row) => true;

        protected virtual string Describe(decimal wn, decimal ma)
        {
            return string.Format(CultureInfo.CurrentCulture, "Wn:    {0,18:N2}\nMa:    {1,18:N2}\nSaldo: {2,18:N2}", wn, ma, wn - ma);
        }

        protected void Count()
        {
            string konto = kontoBox.Text.Trim();
            decimal wn = 0m, ma = 0m;
            var controller = grid.Panel.ControlPanelController;
            if (konto.Length > 0 && controller.HasColumn("kwota"))
            {
                foreach (IGridDataSourceRowView row in controller.GetCurrentViewRows())
                {
                    if (!Takes(row) || !decimal.TryParse(Convert.ToString(row.GetValue("kwota")), out var kwota))
                        continue;
                    if (Convert.ToString(row.GetValue("konto_wn")).Trim().StartsWith(konto))
                        wn += kwota;
                    if (Convert.ToString(row.GetValue("konto_ma")).Trim().StartsWith(konto))
                        ma += kwota;
                }
            }
            wynik.Text = Describe(wn, ma);
        }
    }

    /// <summary>
    /// F4 on the KR report panels: the same totals, for the rows of the current row's document
    /// (ndowo and nr_dowodu), with its description shown.
    /// </summary>
    public class KontoSaldoCounterExt : KontoSaldoCounter
    {
        private readonly string ndowo;
        private readonly string nrDowodu;
        private readonly string opis;

        public KontoSaldoCounterExt(string konto, string ndowo, string nrDowodu, string opis, MyGridDataBoundGrid grid)
            : base(konto, grid)
        {
            this.ndowo = ndowo ?? string.Empty;
            this.nrDowodu = nrDowodu ?? string.Empty;
            this.opis = opis ?? string.Empty;
            Text = "Saldo konta w dowodzie " + this.nrDowodu;
        }

        protected override bool Takes(IGridDataSourceRowView row)
        {
            return Convert.ToString(row.GetValue("ndowo")).Trim() == ndowo && Convert.ToString(row.GetValue("nr_dowodu")).Trim() == nrDowodu;
        }

        protected override string Describe(decimal wn, decimal ma)
        {
            return "Dowód: " + ndowo + " " + nrDowodu + "\n" + opis + "\n" + base.Describe(wn, ma);
        }
    }
}

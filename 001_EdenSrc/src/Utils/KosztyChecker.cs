/*
 * Shows a small window that totals a decree grid's amounts per account, on the Wn side and the Ma
 * side. The constructor walks every row of the panel's controller and reads kwota, konto_wn and
 * konto_ma from each. Each amount is added to its accounts and to the overall Wn and Ma totals.
 * The accounts are listed in sorted order, followed by a "Razem" line that turns red when the two
 * sides differ.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Check of a decree (F3 on v_dekret_velsavik / v_dekret_vat grids): the amount booked on each
    /// account, Wn and Ma, over all decree lines, with the totals of both sides, so that costs
    /// booked one-sided show at once. The amount column is "kwota". (The file stands in src/Utils.)
    /// </summary>
    public class KosztyChecker : Form
    {
        public KosztyChecker(MyGridDataBoundGrid grid)
        {
            Text = "Kontrola dekretu";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;
            // This works only because KeyPreview lets the form see the key before the list does.
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            ClientSize = new Size(460, 300);
            var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            list.Columns.Add("Konto", 200);
            list.Columns.Add("Wn", 120, HorizontalAlignment.Right);
            list.Columns.Add("Ma", 120, HorizontalAlignment.Right);
            Controls.Add(list);
            try
            {
                // The SortedDictionary puts accounts in the string comparer's default order. Each
                // value is a pair: [0] holds Wn and [1] holds Ma.
                var accounts = new SortedDictionary<string, decimal[]>();
                decimal wn = 0, ma = 0;
                var controller = grid.Panel.ControlPanelController;
                for (int position = 0; position < controller.Count; position++)
                {
                    // Only a boxed decimal counts. A null, DBNull or other numeric type adds 0.
                    decimal kwota = controller.GetCellValue(position, "kwota") is decimal k ? k : 0;
                    string kontoWn = Convert.ToString(controller.GetCellValue(position, "konto_wn"))?.Trim();
                    string kontoMa = Convert.ToString(controller.GetCellValue(position, "konto_ma"))?.Trim();
                    // A line that names both accounts adds its amount to both sides. For example,
                    // kwota 100 with konto_wn "401" and an empty konto_ma gives Wn 100 and Ma 0,
                    // so the total line turns red.
                    if (!string.IsNullOrEmpty(kontoWn)) { Account(accounts, kontoWn)[0] += kwota; wn += kwota; }
                    if (!string.IsNullOrEmpty(kontoMa)) { Account(accounts, kontoMa)[1] += kwota; ma += kwota; }
                }
                foreach (var account in accounts)
                    list.Items.Add(new ListViewItem(new[] { account.Key, account.Value[0].ToString("N2"), account.Value[1].ToString("N2") }));
                var total = new ListViewItem(new[] { "Razem", wn.ToString("N2"), ma.ToString("N2") });
                if (wn != ma)
                    total.ForeColor = Color.Red;
                list.Items.Add(total);
            }
            catch (Exception ex)
            {
                // A failure partway leaves the list with whatever rows were added before it.
                Messages.ShowError("Operacja nie mogła zostać wykonana", ex, true);
            }
        }

        /// <summary>
        /// Returns the running [Wn, Ma] pair for an account, creating a zeroed pair on first use.
        /// </summary>
        private static decimal[] Account(SortedDictionary<string, decimal[]> accounts, string konto)
        {
            if (!accounts.TryGetValue(konto, out decimal[] sums))
                accounts[konto] = sums = new decimal[2];
            return sums;
        }
    }
}

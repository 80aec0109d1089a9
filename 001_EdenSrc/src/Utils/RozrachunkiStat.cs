using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Sums of the settlement documents of FR01/FR02: every numeric column of the panel summed
    /// over the rows from the first to the current one (F6, doBiezacego true) or over all rows
    /// (F11). What the two keys were to show is not written anywhere; the sums are the plainest
    /// statistics the grid gives. (The file stands in src/Utils.)
    /// </summary>
    public class RozrachunkiStat : Form
    {
        public RozrachunkiStat(MyGridDataBoundGrid grid, bool doBiezacego)
        {
            int last = doBiezacego ? grid.Binder.RowIndexToPosition(grid.CurrentCell.RowIndex) : grid.Panel.ControlPanelController.Count - 1;
            GridStatHelper.Build(this, doBiezacego ? "Rozrachunki - do bieżącej pozycji" : "Rozrachunki - razem", grid.Panel, 0, last);
        }
    }

    /// <summary>Fills a statistics window: each numeric column of a panel with its sum over positions first..last.</summary>
    internal static class GridStatHelper
    {
        public static void Build(Form form, string title, MyControlPanel panel, int first, int last)
        {
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            form.StartPosition = FormStartPosition.CenterParent;
            form.KeyPreview = true;
            form.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) form.Close(); };
            form.ClientSize = new Size(420, 260);
            var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            list.Columns.Add("Kolumna", 240);
            list.Columns.Add("Suma", 160, HorizontalAlignment.Right);
            form.Controls.Add(list);
            try
            {
                foreach (KeyValuePair<string, decimal> sum in Sums(panel, first, last))
                    list.Items.Add(new ListViewItem(new[] { sum.Key, sum.Value.ToString("N2") }));
            }
            catch (Exception ex)
            {
                Messages.ShowError("Operacja nie mogła zostać wykonana", ex, true);
            }
        }

        public static List<KeyValuePair<string, decimal>> Sums(MyControlPanel panel, int first, int last)
        {
            var sums = new List<KeyValuePair<string, decimal>>();
            foreach (ColumnParams column in panel.PanelParams.ColumnList)
            {
                decimal sum = 0;
                bool numeric = false;
                for (int position = first; position <= last; position++)
                {
                    object value = panel.ControlPanelController.GetCellValue(position, column.MappingName);
                    if (value is decimal)
                    {
                        sum += (decimal)value;
                        numeric = true;
                    }
                }
                if (numeric)
                    sums.Add(new KeyValuePair<string, decimal>(string.IsNullOrEmpty(column.Tekst) ? column.MappingName : column.Tekst, sum));
            }
            return sums;
        }
    }
}

using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Administrator's view of a panel's definition (Ctrl+F9 on a grid): the panel's query
    /// (select, from, where, order by, filter) and its columns with their classes. (The file stands
    /// in src/Utils.)
    /// </summary>
    public class Sdbf : Form
    {
        public Sdbf(MyControlPanel panel)
        {
            PanelParams p = panel.PanelParams;
            Text = "Definicja panelu " + panel.Name;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(700, 500);
            var text = new StringBuilder();
            text.AppendLine("Panel: " + p.ObjectName + "  " + p.Tekst);
            text.AppendLine("SELECT " + p.Select);
            text.AppendLine("FROM " + p.From);
            text.AppendLine("WHERE " + p.Where);
            text.AppendLine("ORDER BY " + p.OrderBy);
            text.AppendLine("Filtr: " + p.Filter);
            text.AppendLine();
            foreach (ColumnParams column in p.ColumnList)
                text.AppendLine(column.MappingName + "\t" + column.ClassName + "\t" + column.Tekst);
            Controls.Add(new TextBox
            {
                Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                Font = new Font(FontFamily.GenericMonospace, 9f), Text = text.ToString()
            });
        }
    }
}

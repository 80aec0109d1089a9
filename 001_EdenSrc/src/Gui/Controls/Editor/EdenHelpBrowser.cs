using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Sql;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Help window of a panel (F1) or of a column (Ctrl+F1). A panel's help is the description
    /// that iksys.help_wyswietl gives for it (as the HELPPANEL script shows it); a column's help
    /// is its hint. HasValidUrl is false when there is nothing to show.
    /// </summary>
    public class EdenHelpBrowser : Form
    {
        private readonly string html;

        public EdenHelpBrowser(string panelName)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                using (IDbCommand cmd = DbFactory.GetCommand("select _opis from iksys.help_wyswietl(:panel::text)"))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("panel", panelName ?? ""));
                    using (IDataReader dr = cmd.ExecuteReader())
                        while (dr.Read())
                            if (!dr.IsDBNull(0)) sb.Append(dr[0]);
                }
            }
            catch (Exception)
            {
                // No help function in this database: the panel has no help.
            }
            html = sb.ToString();
            Init("Opis do panelu " + panelName);
        }

        public EdenHelpBrowser(string panelName, string columnName, string hint)
        {
            html = string.IsNullOrEmpty(hint) ? string.Empty : System.Net.WebUtility.HtmlEncode(hint).Replace("\n", "<br>");
            Init("Opis pola " + columnName + " (" + panelName + ")");
        }

        /// <summary>True when there is a help text to show.</summary>
        public bool HasValidUrl
        {
            get { return !string.IsNullOrEmpty(html); }
        }

        private void Init(string title)
        {
            Text = title;
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            if (!HasValidUrl) return;
            WebBrowser browser = new WebBrowser { Dock = DockStyle.Fill };
            Controls.Add(browser);
            browser.DocumentText = html;
        }
    }
}

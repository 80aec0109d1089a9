using System;
using System.Data;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Marks a mail as read once it is first shown (MailEAGet): its row in poczta goes from colour 8
    /// (unread) back to the default colour (NULL). Started on its own thread; the update runs on
    /// the panel's thread, which owns the connection.
    /// </summary>
    public class SaveColor
    {
        private readonly long id;
        private readonly MyControlPanel panel;

        public SaveColor(long id, MyControlPanel panel)
        {
            this.id = id;
            this.panel = panel;
        }

        public void SaveIcolor()
        {
            if (panel == null || panel.IsDisposed || !panel.IsHandleCreated) return;
            panel.BeginInvoke(new Action(() =>
            {
                try
                {
                    using (IDbCommand cmd = DbFactory.GetCommand("UPDATE poczta SET icolor = NULL WHERE id = :id AND icolor = 8"))
                    {
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
                        cmd.ExecuteNonQuery();
                    }
                    panel.Grid?.Refresh();
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy zapisie koloru poczty");
                }
            }));
        }
    }
}

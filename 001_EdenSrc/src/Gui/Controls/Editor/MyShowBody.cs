/*
 * Loads one stored mail's HTML body and its attachment list on a worker thread, then pushes both
 * into the mail form's browser and lists on the UI thread. ShowBodyNew and ShowBodyStop only
 * change id_poczta and stop under sync. ShowBodyStart checks these after each read to decide
 * whether to show the result, and it loops until the id it showed or dropped is still the current
 * one. So only the newest id requested ever reaches the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EAGetMail;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Shows a stored mail (poczta.dane, the message as received) in the mail form's browser and
    /// lists its attachments (file_annex joined by file_annex_spec) in the three parallel lists of
    /// the form. ShowBodyStart runs on a worker thread; a new id given meanwhile (ShowBodyNew) is
    /// shown next, and ShowBodyStop drops the result of the mail being read.
    /// </summary>
    public class MyShowBody
    {
        private readonly WebBrowser webrowser;
        private readonly ListBox.ObjectCollection listZal;
        private readonly List<long> listZal_id;
        private readonly List<long> listZal_id_file_annex;
        private readonly object sync = new object();
        /// <summary>
        /// The id to show next, written from other threads. It is read and written only under sync.
        /// </summary>
        private long id_poczta;
        private bool stop;

        public MyShowBody(long id_poczta, WebBrowser webrowser, ListBox.ObjectCollection listZal, List<long> listZal_id, List<long> listZal_id_file_annex)
        {
            this.id_poczta = id_poczta;
            this.webrowser = webrowser;
            this.listZal = listZal;
            this.listZal_id = listZal_id;
            this.listZal_id_file_annex = listZal_id_file_annex;
        }

        public void ShowBodyNew(long id_poczta)
        {
            lock (sync) this.id_poczta = id_poczta;
        }

        public void ShowBodyStop()
        {
            lock (sync) stop = true;
        }

        public void ShowBodyStart()
        {
            long id;
            do
            {
                // Each pass takes the newest id and clears stop, so ShowBodyStop affects only the
                // pass that is already reading.
                lock (sync) { id = id_poczta; stop = false; }
                string html = ReadBody(id);
                List<object[]> zal = ReadAnnex(id);
                // Inside a do-while, continue jumps to the while test. A changed id starts another
                // read. A stop with an unchanged id ends the loop without showing anything.
                lock (sync) { if (stop || id != id_poczta) continue; }
                // The three lists are rebuilt together, so index i in each one refers to the same
                // attachment.
                Show(() =>
                {
                    webrowser.DocumentText = html;
                    listZal.Clear();
                    listZal_id.Clear();
                    listZal_id_file_annex.Clear();
                    foreach (object[] z in zal)
                    {
                        listZal.Add(z[0]);
                        listZal_id_file_annex.Add((long)z[1]);
                        listZal_id.Add((long)z[2]);
                    }
                });
            } while (Changed(id));
        }

        private bool Changed(long id)
        {
            lock (sync) return id != id_poczta;
        }

        private void Show(Action a)
        {
            if (webrowser.IsDisposed) return;
            // Invoke blocks the worker until the UI thread has run the action.
            if (webrowser.InvokeRequired) webrowser.Invoke(a); else a();
        }

        private static string ReadBody(long id)
        {
            using (IDbCommand command = DbFactory.GetCommand(" select dane from poczta where id=:id "))
            {
                command.Parameters.Add(DbFactory.GetDataParameter("id", id));
                try
                {
                    // A missing or empty dane column gives an empty body, and so does a load error
                    // that has been shown to the user.
                    if (command.ExecuteScalar() is byte[] dane && dane.Length > 0)
                    {
                        Mail oMail = new Mail("EAGETMAIL_LICENSE_KEY");
                        oMail.Load(dane);
                        return oMail.HtmlBody;
                    }
                }
                catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy czytaniu poczty"); }
                finally { command.Parameters.Clear(); }
            }
            return string.Empty;
        }

        private static List<object[]> ReadAnnex(long id)
        {
            List<object[]> zal = new List<object[]>();
            // The size text uses integer division on the server. For example, 3,000,000 bytes
            // gives "2 MB", and 20,480 bytes gives "20 kB".
            using (IDbCommand command = DbFactory.GetCommand(" select filename,extension,id_file_annex,fa_s.id, case when length(dane)>1024000 then (length(dane)/1024000)::text||' MB'  else (length(dane)/1024)::text||' kB'  end as kb from file_annex fa join file_annex_spec fa_s on fa_s.id_file_annex=fa.id where name_table='poczta' and id_table=:id_table "))
            {
                command.Parameters.Add(DbFactory.GetDataParameter("id_table", id));
                try
                {
                    using (IDataReader dr = command.ExecuteReader())
                        while (dr.Read())
                            zal.Add(new object[] { dr[0] + "." + dr[1] + "  " + dr[4], long.Parse(dr[2].ToString()), long.Parse(dr[3].ToString()) });
                }
                catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy czytaniu file_annex"); }
                finally { command.Parameters.Clear(); }
            }
            return zal;
        }
    }
}

/*
 * Shows the mail list's message bodies and attachments, and fetches new mail into the database
 * through the EAGetMail client. Selecting a message calls ShowBody, which hands the message id to
 * a MyShowBody worker. That worker shares the browser and the three attachment lists kept in step
 * by listaZal. GetMailRun reads the current user's mailbox rows and connects to the server. It
 * saves each message not yet fetched to an .eml file and inserts it into poczta, with its
 * attachments in file_annex and file_annex_spec. A UIDL list loaded from and saved to uidl.txt
 * stops the same message from being imported twice.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Eden.Src.Sql;
using EAGetMail;
using System.Drawing;
using Eden.Src.Gui.Dialogs;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using mshtml;
using System.Data;
using System.Reflection;
using Eden.Src.Gui.Controls;
using System.Linq;
using System.Web;
using System.Globalization;
using System.Text;
using Eden.Src.Utils;
namespace Eden.Src
{
    /// <summary>
    /// Form that owns the body browser and attachment list placed inside a MyControlPanel. Compare
    /// lets ListViewItems be sorted by their received-date text.
    /// </summary>
    public class MailEAGet : Form, IComparer
    {
        //formatka z panelem grid z listą poczty
        private MyControlPanel panel;
        /// <summary>
        /// Browser docked to fill Panel2 of the panel; message bodies are shown here.
        /// </summary>
        private WebBrowser webrowser;
        private IHTMLDocument2 m_htmlDoc;

        //zmienna do zatrzymania wczytywania poczty
        private bool m_bcancel;


        /// <summary>
        /// Owner-drawn attachment list; its items are kept index-aligned with listZal_id and
        /// listZal_id_file_annex.
        /// </summary>
        private ListBox listZal;
        /// <summary>
        /// file_annex_spec row id for each listZal item at the same index; used to delete that
        /// link.
        /// </summary>
        private List<long> listZal_id = new List<long>();
        /// <summary>
        /// file_annex row id for each listZal item at the same index; used to load the attachment
        /// bytes.
        /// </summary>
        List<long> listZal_id_file_annex = new List<long>();
        /// <summary>
        /// Worker thread that runs sb.ShowBodyStart; it is created once and checked with IsAlive to
        /// decide whether a new load must interrupt the running one.
        /// </summary>
        private Thread sbThread;
        MyShowBody sb;
        public MailEAGet(MyControlPanel controlPanel)
        {
            // Any picture box already in the panel is disposed, so the browser alone fills Panel2.
            this.panel = controlPanel;
            if (panel.PictureBox != null)
            {
                panel.PictureBox.Dispose();
                panel.PictureBox = null;
            }
            webrowser = new WebBrowser();
            webrowser.Dock = DockStyle.Fill;
            webrowser.BackColor = Color.Silver;
            this.panel.Panel2.Controls.Add(webrowser);
            object nothing = Missing.Value;
            // Starts the browser on an empty page, so it holds a document before any message is
            // shown.
            webrowser.Navigate("about:blank");

            //ustawienie listy załączników
            if (panel.SpecMasterPanel != null)
            {
                // The attachment list, with its save, show and delete menu, is built only when the
                // panel has a spec master panel. It is added beside that panel's grid, at a fixed
                // position below it.
                listZal = new ListBox();
                listZal.Name = "listZal";
                listZal.Dock = DockStyle.None;
                listZal.Location = new Point(5, 325);
                listZal.Size = new Size(210, 275);
                listZal.Font = new Font("Tahoma", 9F);
                listZal.DrawMode = DrawMode.OwnerDrawFixed;
                listZal.BorderStyle = BorderStyle.FixedSingle;
                listZal.ItemHeight = 18;
                listZal.DrawItem += new DrawItemEventHandler(listZal_DrawItem);
                listZal.ContextMenuStrip = new ContextMenuStrip();
                listZal.ContextMenuStrip.Renderer = new Eden.Src.Gui.Controls.EdenToolStripRenderer();

                ToolStripMenuItem save_listaZal = new ToolStripMenuItem("Zapisz załącznik");
                save_listaZal.Click += new EventHandler(save_listaZal_Click);
                listZal.ContextMenuStrip.Items.Add(save_listaZal);

                ToolStripMenuItem show_listaZal = new ToolStripMenuItem("Pokaż załącznik");
                show_listaZal.Click += new EventHandler(show_listaZal_Click);
                listZal.ContextMenuStrip.Items.Add(show_listaZal);

                ToolStripMenuItem usun_listaZal = new ToolStripMenuItem("Usuń załącznik");
                usun_listaZal.Click += new EventHandler(usun_listaZal_Click);
                listZal.ContextMenuStrip.Items.Add(usun_listaZal);

                ((Control)panel.SpecMasterPanel.Grid).Parent.Controls.Add(listZal);
                listZal.BringToFront();
                panel.Panel2.Resize += new EventHandler(listaZal_Resize);

            }
        }

        /// <summary>
        /// Keeps the attachment list below Panel1 whenever Panel2 resizes, moving its top to 25
        /// pixels under Panel1 and matching its height to Panel2.
        /// </summary>
        private void listaZal_Resize(object sender, EventArgs e)
        {
            listZal.Top = panel.Panel1.Height + 25;
            listZal.Height = panel.Panel2.Height + 10;
        }
        //właściwośi ListItems ownerdraw
        Rectangle rect = new Rectangle(0, 0, 600, 20);
        SolidBrush brush_fontSelect = new SolidBrush(Color.RoyalBlue);
        SolidBrush brush_font = new SolidBrush(Color.Black);
        SolidBrush brushSelectColor = new SolidBrush(Color.WhiteSmoke);
        SolidBrush brushBackColor1 = new SolidBrush(Color.Snow);
        SolidBrush brushBackColor2 = new SolidBrush(Color.GhostWhite);
        int defIndex = -1;
        /// <summary>
        /// Paints one attachment row. A selected row gets a light fill and a 3D border, with
        /// RoyalBlue text while defIndex is -1. Unselected rows alternate Snow and GhostWhite by
        /// index parity, so index 0 is Snow and index 1 is GhostWhite.
        /// </summary>
        private void listZal_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 arrives when the list is empty, and there is no item to draw.
            if (e.Index == -1)
                return;
            var listBox = (ListBox)sender;
            String text = listBox.Items[e.Index].ToString();
            if ((e.State & DrawItemState.Selected) != 0)
            {
                e.Graphics.FillRectangle(brushSelectColor, e.Bounds);
                System.Windows.Forms.ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
                if (defIndex == -1)
                    e.Graphics.DrawString(text, e.Font, brush_fontSelect, e.Bounds);
                else
                    e.Graphics.DrawString(text, e.Font, brush_font, e.Bounds);
            }
            else
            {
                if (e.Index % 2 == 0)
                    e.Graphics.FillRectangle(brushBackColor1, e.Bounds);
                else
                    e.Graphics.FillRectangle(brushBackColor2, e.Bounds);
                e.Graphics.DrawString(text, e.Font, brush_font, e.Bounds);
            }
        }
        //zapisanie załącznika do pliku
        private void save_listaZal_Click(object sender, EventArgs e)
        {
            if (listZal.SelectedIndex == -1)
                return;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "Zapisz plik - załącznik.";
            // Item text is "name.ext  size", so taking everything before the first double space
            // gives the file name. For example "report.pdf  12 kB" proposes "report.pdf".
            saveFileDialog1.FileName = listZal.SelectedItem.ToString().Substring(0, listZal.SelectedItem.ToString().IndexOf("  "));


            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {

                // The selection is checked again after the modal dialog closes, before it is used
                // to index the id list.
                if (listZal.SelectedIndex == -1)
                    return;
                long id_file_annex = listZal_id_file_annex[listZal.SelectedIndex];
                using (IDbCommand command = DbFactory.GetCommand(" select dane from file_annex where id=:id "))
                {
                    command.Parameters.Add(DbFactory.GetDataParameter("id", id_file_annex));
                    // The blob is read straight from the database; any value that is not a byte
                    // array counts as a failed save.
                    Object val = command.ExecuteScalar();
                    if (val is byte[])
                    {
                        var path = saveFileDialog1.FileName;
                        File.WriteAllBytes(path, (byte[])val);
                        FileInfo file_info = new FileInfo(path);//ustawienie atrybutu określającego czy plik ustawiony jest do archiwizowania
                        // Assigning Archive replaces every other attribute on the file, read-only
                        // included.
                        file_info.Attributes = FileAttributes.Archive;

                    }
                    else
                        Messages.ShowMessage("Dokument nie został zapisay", "Komunikat", MessageBoxButtons.OK);
                }
            }
        }
        //podgląd załącznika
        private void show_listaZal_Click(object sender, EventArgs e)
        {
            if (listZal.SelectedIndex == -1)
                return;
            // Writes the attachment into the local application folder under its list name and
            // opens it with its associated program.
            long id_file_annex = listZal_id_file_annex[listZal.SelectedIndex];
            using (IDbCommand command = DbFactory.GetCommand(" select dane from file_annex where id=:id "))
            {
                command.Parameters.Add(DbFactory.GetDataParameter("id", id_file_annex));
                Object val = command.ExecuteScalar();
                if (val is byte[])
                {
                    String folder = LocalAppPathProvider.GetLocalPath();
                    // Path.GetFileName strips any directory part of the stored name. _IsInFolder
                    // then confirms that the combined path still lies inside the local folder
                    // before anything is written.
                    String name = Path.GetFileName(listZal.SelectedItem.ToString().Substring(0, listZal.SelectedItem.ToString().IndexOf("  ")));
                    String path = Path.Combine(folder, name);
                    if (String.IsNullOrEmpty(name) || !_IsInFolder(folder, path))
                    {
                        Messages.ShowMessage("Dokument jest uszkodzony", "Komunikat", MessageBoxButtons.OK);
                        return;
                    }
                    if (File.Exists(path))
                    {
                        FileInfo file_info = new FileInfo(path);//odczytanie atrybutu określającego czy plik ustawiony jest do archiwizowania
                        // Setting Archive clears a read-only flag left on an earlier copy, so
                        // File.Delete can remove it before the new bytes are written.
                        file_info.Attributes = FileAttributes.Archive;
                        File.Delete(path);
                    }
                    File.WriteAllBytes(path, (byte[])val);
                    var info = new FileInfo(path);//ustawienie atrybutu określającego czy plik ustawiony jest do archiwizowania
                    info.Attributes = FileAttributes.Archive;
                    // Process.Start on the file path launches whatever program the shell
                    // associates with the extension.
                    Process.Start(info.FullName);
                }
                else
                    Messages.ShowMessage("Dokument jest uszkodzony", "Komunikat", MessageBoxButtons.OK);


            }
        }
        /// <summary>
        /// Returns whether path resolves inside folder, or inside the current directory when folder
        /// is empty. A separator is appended to the root before the prefix test, so a root of
        /// "C:\app" gives "C:\app\" and "C:\app2\x" does not match. The comparison ignores case.
        /// </summary>
        private static bool _IsInFolder(string folder, string path)
        {
            string root = Path.GetFullPath(String.IsNullOrEmpty(folder) ? "." : folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        //usuwanie załącznika
        private void usun_listaZal_Click(object sender, EventArgs e)
        {
            // Deletes the link between the selected attachment and this message, and deletes the
            // stored file too once no other link refers to it.
            if (listZal.SelectedIndex == -1)
                return;
            if (Messages.ShowMessage("Czy skasować załącznik " + listZal.SelectedItem.ToString() + " ?", "Komunikat", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            // Both ids are read before any deletion, while the selection still indexes the
            // parallel lists.
            long id = listZal_id[listZal.SelectedIndex];
            long id_file_annex = listZal_id_file_annex[listZal.SelectedIndex];

            //usuwnaie pozycji file_annex_spec
            using (IDbCommand command = DbFactory.GetCommand(" delete from file_annex_spec where id=:id "))
            {
                command.Parameters.Add(DbFactory.GetDataParameter("id", id));
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy DELETE file_annex_spec"); }

            }

            bool fileUnused = false;
            // If this query fails, fileUnused stays false and the file row is kept.
            using (IDbCommand command = DbFactory.GetCommand("SELECT EXISTS ( select 1 from file_annex_spec where id_file_annex=:id_file_annex  )"))
            {
                command.Parameters.Add(DbFactory.GetDataParameter("id_file_annex", id_file_annex));
                try
                {
                    // EXISTS returns a single boolean row; the file counts as unused only when
                    // that row reads false.
                    using (IDataReader dr = command.ExecuteReader())
                        if (dr.Read() && !Convert.ToBoolean(dr[0]))
                            fileUnused = true;
                }
                catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy czytaniu file_annex_spec"); }
            }

            if (fileUnused == true)
            {
                using (IDbCommand command = DbFactory.GetCommand(" delete from file_annex where id=:id_file_annex "))
                {
                    command.Parameters.Add(DbFactory.GetDataParameter("id_file_annex", id_file_annex));
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy DELETE file_annex"); }
                }
            }

            // Reloads the list from the database, so the lists again match the rows that remain.
            listaZal();
        }


        //wyświetlenie treści maili
        public void ShowBody(long id_poczta)
        {
            // An id of 0 clears the browser to a blank page and loads nothing.
            if (id_poczta == 0)
            { webrowser.Navigate("about:blank"); return; }
            // While the worker is still running, the new id is handed to it and ShowBodyStop is
            // called, followed by a 100 ms pause; no new thread is started. The read-colour update
            // below is skipped in this branch.
            if (sbThread != null && sbThread.IsAlive)
            {
                sb.ShowBodyNew(id_poczta);
                sb.ShowBodyStop();
                System.Threading.Thread.Sleep(100);
                return;
            }
            else
            {
                Thread.Sleep(50);  //dodane 15.03.2018
                // The MyShowBody instance is created once, with the browser and the three
                // attachment lists it shares with this form. Later calls reuse it through
                // ShowBodyNew.
                if (sb == null)
                    sb = new MyShowBody(id_poczta, webrowser, listZal.Items, listZal_id, listZal_id_file_annex);
                if (sbThread == null)
                {
                    sbThread = new Thread(sb.ShowBodyStart);
                    sbThread.Start();
                }
                else
                {
                    // Once the first thread has finished, the body is loaded by calling
                    // ShowBodyStart directly on the calling thread rather than on a new thread.
                    sb.ShowBodyNew(id_poczta);
                    sb.ShowBodyStart();
                }

            }

            //przy pierwszym odczycie zmień kolor wiersza na kolor domyślny
            if (panel.ControlPanelController.Count > 0)
            {
                Object xxx = panel.ControlPanelController.GetCellValue("icolor");
                if (xxx != null && xxx.ToString() == "8")
                {
                    Thread task = new Thread(new SaveColor(long.Parse(panel.ControlPanelController.GetCellValue("id").ToString()), panel).SaveIcolor);
                    task.Start();

                }
            }
        }

        /// <summary>
        /// Replaces the HTML document body with one div that holds a non-breaking space.
        /// </summary>
        private void webrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            System.Text.StringBuilder html1 = new System.Text.StringBuilder();
            html1.Append("<div>&nbsp;<BR></div>");
            m_htmlDoc.body.innerHTML = html1.ToString();
        }

        /// <summary>
        /// Rebuilds the attachment list for the current grid row. The three lists are cleared
        /// together and filled row by row, so they stay index-aligned. Only attachments linked
        /// through file_annex_spec with name_table 'poczta' and id_table equal to the row id are
        /// read.
        /// </summary>
        private void listaZal()
        {
            listZal_id.Clear();
            listZal_id_file_annex.Clear();
            listZal.Items.Clear();
            Object xxx = panel.ControlPanelController.GetCellValue("id");
            if (xxx is long && xxx != null)
            {
                // Size text uses integer division. Above 1024000 bytes it is shown in MB,
                // otherwise in kB, so 2,500,000 bytes gives "2 MB" and 500,000 bytes gives "488
                // kB".
                using (IDbCommand command = DbFactory.GetCommand(" select filename,extension,id_file_annex,fa_s.id, case when length(dane)>1024000 then (length(dane)/1024000)::text||' MB'  else (length(dane)/1024)::text||' kB'  end as kb from file_annex fa join file_annex_spec fa_s on fa_s.id_file_annex=fa.id where name_table='poczta' and id_table=:id_table "))
                {
                    command.Parameters.Add(DbFactory.GetDataParameter("id_table", (long)xxx));

                    try
                    {
                        using (IDataReader dr = command.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // Item text is filename, a dot, the extension, two spaces and the
                                // size. The save and show handlers rely on that double space to
                                // cut out the file name.
                                listZal.Items.Add(dr[0].ToString() + "." + dr[1].ToString() + "  " + dr[4].ToString());
                                listZal_id_file_annex.Add(long.Parse(dr[2].ToString()));
                                listZal_id.Add(long.Parse(dr[3].ToString()));
                            }
                        }
                    }
                    catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy czytaniu file_annex"); }

                }
            }
        }

        /*******************  POBIERANIE MAILA  */

        private string m_uidlfile = "uidl.txt";

        /// <summary>
        /// Known UIDL lines, each "server#user uidl". They are loaded from uidl.txt before each
        /// account is fetched, and written back after it.
        /// </summary>
        private ArrayList m_arUidl = new ArrayList();
        /// <summary>
        /// Local application folder; it holds uidl.txt and the inbox folder for .eml files, and is
        /// set per account before _LoadUIDL runs.
        /// </summary>
        private string m_curpath = "";
        /// <summary>
        /// Progress text written by the fetch loop and the mail client event handlers.
        /// </summary>
        private string statusSever = "";
        /// <summary>
        /// Fetches new mail for the logged-in user. It finds the user's id, reads that user's
        /// iksys.email rows, and imports unseen messages from each account into poczta. The status
        /// bar shows progress and gets its colour back at the end.
        /// </summary>
        public void GetMailRun()   //  metoda do wykorzystania w archiwum 
        {
            Color statusColor = this.panel.MyForm.StatusStip.CellValue.ForeColor;   //zapamiętanie aktualnego koloru statusu
            this.panel.MyForm.StatusStip.HeaderText.Text = "";
            this.panel.MyForm.StatusStip.CellValue.ForeColor = Color.Yellow;
            this.panel.MyForm.StatusStip.CellValue.Text = "Trwa pobieranie maili ...";

            statusSever = "";
            long id_user = 0;
            // If the login has no users row, a message is shown and the main form is closed before
            // any mail is fetched. On a query error id_user stays 0.
            using (IDbCommand command = DbFactory.GetCommand("SELECT id,real_name,osoba,path_spooler,drugie_haslo FROM iksys.users WHERE user_name=:user_name"))
            {
                command.Parameters.Add(DbFactory.GetDataParameter("user_name", UserDataProvider.UserLogin));
                try
                {
                    using (IDataReader dr = command.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            long.TryParse(dr[0].ToString(), out id_user);
                        }
                        else
                        { Messages.ShowMessage("Brak użytkownika " + UserDataProvider.UserLogin + "   w tabeli użytkowników USERS", "Komunikat", MessageBoxButtons.OK); Program.MainForm.Close(); return; }
                    }
                }
                catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.users"); }
            }

            long id = 0;
            string server = "";
            string usermail = "";
            string passwdmail = "PASSWORD_PLACEHOLDER";
            bool ssl = false;
            string authtype = "USER/LOGIN";
            string protocol = "POP3";
            bool bleavecopy = true;

            string od = "";
            string temat = "";
            DateTime data = DateTime.Now;
            string zalaczniki = "";
            bool potwierdzenie = false;
            //*****czytanie pozycji email z bazy danych
            List<string[]> listEmail = new List<string[]>();
            using (IDbCommand command = DbFactory.GetCommand("SELECT  id, serwer_p, email, paswd, ssl_p, authtype_p, protocol_p, bleavecopy  FROM iksys.email where id_users=:id_users "))
            {
                command.Parameters.Add(DbFactory.GetDataParameter("id_users",id_user ));
                try
                {
                    using (IDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Each row is kept as eight separate fields in SELECT order.
                            listEmail.Add(new string[] { dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(),
                                dr[4].ToString(), dr[5].ToString(), dr[6].ToString(), dr[7].ToString() });
                        }
                    }
                }
                catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.email"); }
            }
            //iteracja po pozycjach email
            foreach (String[] row in listEmail)
            {
                // TryParse leaves the target at its default when parsing fails, so an unreadable
                // ssl or bleavecopy value becomes false.
                long.TryParse(row[0], out id);
                server = row[1].ToString();
                usermail = row[2].ToString();
                passwdmail = row[3].ToString();
                bool.TryParse(row[4].ToString(), out ssl);
                authtype = row[5].ToString();
                protocol = row[6].ToString();
                bool.TryParse(row[7].ToString(), out bleavecopy);


                // "APOP" maps to AuthCRAM5 and "NTLM" to AuthNTLM; any other value uses AuthLogin.
                ServerAuthType atype = ServerAuthType.AuthLogin;
                if (authtype == "APOP")
                {
                    atype = ServerAuthType.AuthCRAM5;
                }
                if (authtype == "NTLM")
                {
                    atype = ServerAuthType.AuthNTLM;
                }


                // Only "IMAP4" selects IMAP; any other value uses POP3.
                ServerProtocol sp = ServerProtocol.POP3;
                if (protocol == "IMAP4")
                {
                    sp = ServerProtocol.IMAP4;
                }

                // Only the account with this exact address string is fetched; every other row in
                // listEmail is skipped.
                if (usermail == "archiwum@firma.example")
                {

                MailServer oServer = new MailServer(server, usermail, passwdmail, ssl, atype, sp);
                MailClient oClient = new MailClient("EAGETMAIL_LICENSE_KEY");
                // Each handler copies m_bcancel into the client's cancel flag and pumps the
                // message loop, so the form keeps responding during blocking network calls.
                oClient.OnAuthorized += new MailClient.OnAuthorizedEventHandler(this.OnAuthorized);
                oClient.OnConnected += new MailClient.OnConnectedEventHandler(this.OnConnected);
                oClient.OnIdle += new MailClient.OnIdleEventHandler(this.OnIdle);
                oClient.OnSecuring += new MailClient.OnSecuringEventHandler(this.OnSecuring);
                oClient.OnReceivingDataStream += new MailClient.OnReceivingDataStreamEventHandler(this.OnReceivingDataStream);
                m_curpath = LocalAppPathProvider.GetLocalPath();
                //dzialanie w try
                try
                {
                    // The UIDL list is reloaded for each account, so every account works from the
                    // file as the previous one left it.
                    _LoadUIDL();

                    String sFolder = String.Format("{0}\\inbox", m_curpath);
                    if (!Directory.Exists(sFolder))
                    {
                        Directory.CreateDirectory(sFolder);
                    }


                    // The cancel flag is reset before connecting, otherwise the first event
                    // handler would abort the new session.
                    m_bcancel = false;
                    oClient.Connect(oServer);

                    MailInfo[] infos = oClient.GetMailInfos();
                    statusSever = String.Format("Total {0} email(s)", infos.Length);


                    // Drops stored UIDLs for this server and user that the server no longer
                    // reports, before new messages are checked.
                    _SyncUIDL(oServer, infos);


                    int count = infos.Length;
                    for (int i = 0; i < count; i++)
                    {
                        MailInfo info = infos[i];
                        // Messages whose UIDL is already recorded were imported on an earlier run
                        // and are skipped.
                        if (_FindExistedUIDL(oServer, info.UIDL) == true)
                        {
                            continue;
                        }
                        statusSever = String.Format("Retrieving {0}/{1}...", info.Index, count);
                        Mail oMail = oClient.GetMail(info);

                        DateTime v = DateTime.Now;
                        CultureInfo culture = new CultureInfo("en-US");
                        string xxx = v.ToString("yyyyMMddHHmmss", culture);
                        // The file name is the 14-digit local timestamp, three digits of
                        // milliseconds and the loop index. Adding the index keeps two messages
                        // saved within the same millisecond apart.
                        String fileName = String.Format("{0}\\{1}{2}{3}.eml",
                            sFolder, xxx, v.Millisecond.ToString("d3"), i);

                        oMail.SaveAs(fileName, true);

                        potwierdzenie = false;
                        // potwierdzenie becomes true for signed messages and for delivery reports.
                        // A delivery or read receipt also shows a message box that blocks the
                        // fetch until it is closed.
                        if (oMail.IsSigned)
                        { potwierdzenie = oMail.IsSigned; }
                        if (oMail.IsReport == true)
                        {
                            potwierdzenie = oMail.IsReport;
                            switch (oMail.GetReport().ReportType)
                            {
                                case DeliveryReportType.DeliveryReceipt:
                                    Console.WriteLine("This is a delivery receipt!");
                                    Messages.ShowMessage("Należy wysłać potwierdzenie dostawy.", "Komunikat", MessageBoxButtons.OK);
                                    break;
                                case DeliveryReportType.ReadReceipt:
                                    Console.WriteLine("This is a read receipt!");
                                    Messages.ShowMessage("Należy wysłać potwierdzenie przeczytania.", "Komunikat", MessageBoxButtons.OK);
                                    break;
                                default:
                                    Console.WriteLine("This is a failure report!");
                                    break;
                            }
                        }

                        // The item is built with the bold unread style and the .eml path as its
                        // Tag; it is not added to any list here.
                        ListViewItem item = new ListViewItem(oMail.From.ToString());
                        item.SubItems.Add(oMail.Subject);
                        item.SubItems.Add(oMail.ReceivedDate.ToString("yyyy-MM-dd HH:mm:ss"));
                        item.Font = new Font(item.Font, FontStyle.Bold);  //pozycja zawsze "nieprzeczytana" w tym miejscu icolor=8
                        item.Tag = fileName;


                        long id_email_kat = 0;
                        // The message goes into the account's category named 'Odebrane'; if none
                        // exists, id_email_kat stays 0.
                        using (IDbCommand command = DbFactory.GetCommand("SELECT id FROM iksys.email_kat WHERE id_email = :id_email and nazwa ='Odebrane' limit 1 "))
                        {
                            command.Parameters.Add(DbFactory.GetDataParameter("id_email", id));
                            try
                            {
                                using (IDataReader dr = command.ExecuteReader())
                                {
                                    if (dr.Read())
                                    {
                                        long.TryParse(dr[0].ToString(), out id_email_kat);
                                    }
                                }
                            }
                            catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy   iksys.email_kat   Odebrane"); }
                            finally { command.Parameters.Clear(); }
                        }
                        long id_poczta = 0;
                        // The poczta id is taken from the sequence first, so the same id can be
                        // used for the attachment links below.
                        using (IDbCommand command = DbFactory.GetCommand("SELECT nextval('poczta_id_seq')"))
                        {
                            try
                            {
                                using (IDataReader dr = command.ExecuteReader())
                                {
                                    if (dr.Read())
                                    {
                                        long.TryParse(dr[0].ToString(), out id_poczta);
                                    }
                                }
                            }
                            catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy  SELECT nextval('poczta_id_seq')"); }
                            finally { command.Parameters.Clear(); }
                        }

                        od = oMail.From.ToString();
                        temat = oMail.Subject;
                        data = oMail.ReceivedDate;
                        zalaczniki = "";

                        //iteracja po plikach lączników
                        bool flag_zal = false;
                        // zalaczniki joins every attachment name with ';', inline ones included.
                        // For example "a.pdf" and "b.png" give "a.pdf;b.png".
                        if (oMail.Attachments.Length > 0)
                        {
                            flag_zal = true; //dodane 07.06.2018 
                            for (int j = 0; j < oMail.Attachments.Length; j++)
                            {
                                if (j > 0)
                                    zalaczniki += ";";
                                zalaczniki += oMail.Attachments[j].Name;
                            }
                        }

                    
                        // The row is inserted as unread; ShowBody reacts to this value when the
                        // row is first opened.
                        int iColor = 8;  //warto ść icolor dodawana do wykazu emaili - kolor = 8 ->   zmienia kolor wiersza na czarny w wykazie -> czyli nieprzeczytany
                        using (IDbCommand command = DbFactory.GetCommand("INSERT INTO poczta (id, id_email, icolor, od, temat, data, zalaczniki,  id_email_kat, dane, zalacznik, potwierdzenie ) VALUES( :id_poczta, :id_email, :icolor, :od, :temat, :data, :zalaczniki, :id_email_kat, :dane, :zalacznik, :potwierdzenie )"))
                        {
                            command.Parameters.Add(DbFactory.GetDataParameter("id_poczta", id_poczta));
                            command.Parameters.Add(DbFactory.GetDataParameter("id_email", id));
                            command.Parameters.Add(DbFactory.GetDataParameter("icolor", iColor)); //8
                            command.Parameters.Add(DbFactory.GetDataParameter("od", od));
                            command.Parameters.Add(DbFactory.GetDataParameter("temat", temat));
                            command.Parameters.Add(DbFactory.GetDataParameter("data", data));
                            command.Parameters.Add(DbFactory.GetDataParameter("zalaczniki", zalaczniki));
                            command.Parameters.Add(DbFactory.GetDataParameter("id_email_kat", id_email_kat));
                            command.Parameters.Add(DbFactory.GetDataParameter("dane", oMail.Content));
                            command.Parameters.Add(DbFactory.GetDataParameter("zalacznik", flag_zal));
                            command.Parameters.Add(DbFactory.GetDataParameter("potwierdzenie", potwierdzenie));
                            // A message whose row cannot be written is neither recorded nor
                            // deleted from the server, so it is fetched again next time.
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy INSERT poczta"); bleavecopy = true; continue; }
                            finally { command.Parameters.Clear(); }
                        }

                        //*******  Zapisanie załączników ***********
                        if (oMail.Attachments.Length > 0)
                        {
                            for (int j = 0; j < oMail.Attachments.Length; j++)
                            {
                                // Attachments with a Content-ID are skipped, so they are not
                                // stored as files. Every other attachment gets a file_annex row
                                // and a file_annex_spec link to the new poczta row.
                                if (String.IsNullOrEmpty(oMail.Attachments[j].ContentID))
                                {
                                    long id_file_annex = 0;
                                    using (IDbCommand command = DbFactory.GetCommand("SELECT nextval('file_annex_id_seq')"))
                                    {
                                        try
                                        {
                                            using (IDataReader dr = command.ExecuteReader())
                                            {
                                                if (dr.Read())
                                                {
                                                    long.TryParse(dr[0].ToString(), out id_file_annex);
                                                }
                                            }
                                        }
                                        catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy  SELECT nextval('file_annex_id_seq')"); }
                                        finally { command.Parameters.Clear(); }
                                    }

                                    using (IDbCommand command = DbFactory.GetCommand("INSERT INTO file_annex ( id, data, id_users, path, filename, extension, filedate, data_create, dane) VALUES( :id, :data, :id_users, :path, :filename, :extension, :filedate, :data_create, :dane )"))
                                    {
                                        command.Parameters.Add(DbFactory.GetDataParameter("id", id_file_annex));
                                        command.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));
                                        command.Parameters.Add(DbFactory.GetDataParameter("id_users", id_user));

                                        command.Parameters.Add(DbFactory.GetDataParameter("path", ""));
                                        
                                        command.Parameters.Add(DbFactory.GetDataParameter("filename", Path.GetFileNameWithoutExtension(oMail.Attachments[j].Name)));
                                        // The name is split into file name and extension without
                                        // its dot, so "report.pdf" is stored as "report" and
                                        // "pdf"; a name with no extension stores "".
                                        if (Path.GetExtension(oMail.Attachments[j].Name).Length > 0)
                                            command.Parameters.Add(DbFactory.GetDataParameter("extension", (Path.GetExtension(oMail.Attachments[j].Name).Substring(1))));
                                        else
                                            command.Parameters.Add(DbFactory.GetDataParameter("extension", ""));

                                        command.Parameters.Add(DbFactory.GetDataParameter("filedate", DateTime.Now));
                                        command.Parameters.Add(DbFactory.GetDataParameter("data_create", DateTime.Now));
                                        command.Parameters.Add(DbFactory.GetDataParameter("dane", oMail.Attachments[j].Content));
                                        try
                                        {
                                            command.ExecuteNonQuery();
                                        }
                                        catch (Exception ex)
                                        {
                                            Messages.ShowError(ex.Message, "Błąd przy INSERT file_annex .");
                                            // When the file row cannot be written, the raw message
                                            // is loaded into the browser. The link row is then
                                            // skipped for that attachment.
                                            webrowser.DocumentStream = new MemoryStream(oMail.Content);
                                            continue;
                                        }
                                        finally { command.Parameters.Clear(); }



                                    }

                                    long id_file_annex_spec = 0;
                                    using (IDbCommand command = DbFactory.GetCommand("SELECT nextval('file_annex_spec_id_seq')"))
                                    {
                                        try
                                        {
                                            using (IDataReader dr = command.ExecuteReader())
                                            {
                                                if (dr.Read())
                                                {
                                                    long.TryParse(dr[0].ToString(), out id_file_annex_spec);
                                                }
                                            }
                                        }
                                        catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy czytaniu file_annex_spec_id_seq."); }
                                        finally { command.Parameters.Clear(); }
                                    }
                                    // This link row is what listaZal joins on to list the
                                    // attachment under the message.
                                    using (IDbCommand command = DbFactory.GetCommand(@" insert into file_annex_spec (  id,  id_file_annex,  name_table,  id_table ) 
                       values( :id, :id_file_annex, :name_table, :id_table ) "))
                                    {
                                        command.Parameters.Add(DbFactory.GetDataParameter("id", id_file_annex_spec));
                                        command.Parameters.Add(DbFactory.GetDataParameter("id_file_annex", id_file_annex));
                                        command.Parameters.Add(DbFactory.GetDataParameter("name_table", "poczta"));
                                        command.Parameters.Add(DbFactory.GetDataParameter("id_table", id_poczta));
                                        try
                                        {
                                            command.ExecuteNonQuery();
                                        }
                                        catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy dodawaniu rekordu file_annex_spec."); }
                                        finally { command.Parameters.Clear(); }
                                    }

                                }


                            }


                        }

                        // The message's UIDL is recorded only after its rows are written, so the
                        // next run skips it.
                        oMail.Clear();
                        bleavecopy = true;
                        if (bleavecopy == true)
                        {
                            _AddUIDL(oServer, info.UIDL);
                        }

                    }
                    // Deletes every message listed by the server, not only the ones imported in
                    // this run.
                    if (!bleavecopy)
                    {
                        statusSever = "Deleting ...";
                        for (int i = 0; i < count; i++)
                        {
                            oClient.Delete(infos[i]);
                        }
                    }



                    oClient.Quit();
                }
                catch (Exception ex)
                {
                    // Quit is attempted again after a failure, with its own errors ignored, and
                    // the error is shown with the account user name.
                    try { oClient.Quit(); } catch (Exception) { }
                    Messages.ShowMessage(oServer.User + " :  " + ex.Message, "Komunikat", MessageBoxButtons.OK);
                }

                // The UIDL list is saved even after a failed session, keeping the entries of
                // messages imported before the error.
                _UpdateUIDL();
                statusSever = "Completed";
            }
            }

            this.panel.MyForm.StatusStip.CellValue.ForeColor = Color.Navy;
            this.panel.MyForm.StatusStip.CellValue.Text = "Pobieranie maili zostało zakończone.";
            // DoEvents repaints the status bar before the 700 ms pause, so the finished message is
            // visible before the original colour returns.
            Application.DoEvents();//odświeżenie panelu
            Thread.Sleep(700);
            this.panel.MyForm.StatusStip.CellValue.ForeColor = statusColor;

        }

        /// <summary>
        /// Returns whether the server's list holds this UIDL, with a case-sensitive comparison.
        /// </summary>
        private bool _FindUIDL(MailInfo[] infos, string uidl)
        {
            int count = infos.Length;
            for (int i = 0; i < count; i++)
            {
                if (String.Compare(infos[i].UIDL, uidl, false) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Removes stored UIDL lines for this server and user whose UID is missing from infos. The
        /// prefix match ignores case, matching the lower-cased lines _AddUIDL writes. After each
        /// removal the scan restarts from the same index, because RemoveAt shifts later items down
        /// by one.
        /// </summary>
        private void _SyncUIDL(MailServer oServer, MailInfo[] infos)
        {
            String prefix = String.Format("{0}#{1} ",
                oServer.Server, oServer.User);
            bool bRepeat = false;
            int iStart = 0;
            do
            {
                bRepeat = false;
                int count = m_arUidl.Count;
                for (int k = iStart; k < count; k++)
                {
                    string item = m_arUidl[k] as string;
                    if (String.Compare(
                        prefix, 0, item, 0, prefix.Length, true) == 0)
                    {
                        //in pop3 - UIDL,space,UID,CrLf
                        //in imap - UIDL,space,UID(UID,UIDVALIDITY),CrLf
                        int pos = item.LastIndexOf(' ');
                        if (pos != -1)
                        {
                            // The UID is the text after the last space of the stored line.
                            string uid = item.Substring(pos + 1);
                            if (_FindUIDL(infos, uid) == false)
                            {
                                bRepeat = true;
                                iStart = k;
                                m_arUidl.RemoveAt(k);
                                break;
                            }
                        }
                    }
                }
            } while (bRepeat);
        }


        /// <summary>
        /// Builds the line in the same lower-cased form as _AddUIDL and looks for an exact,
        /// case-sensitive match.
        /// </summary>
        private bool _FindExistedUIDL(MailServer oServer, string uidl)
        {
            String sLine = string.Format("{0}#{1} {2}",
                oServer.Server.ToLower(), oServer.User.ToLower(), uidl);

            int count = m_arUidl.Count;
            for (int i = 0; i < count; i++)
            {
                string item = m_arUidl[i] as string;
                if (String.Compare(sLine, item, false) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Entries are kept as "server#user uidl" with server and user lower-cased, so lookups and
        /// syncing agree whatever case the account row uses.
        /// </summary>
        private void _AddUIDL(MailServer oServer, string uidl)
        {
            String sLine = string.Format("{0}#{1} {2}",
                oServer.Server.ToLower(), oServer.User.ToLower(), uidl);
            m_arUidl.Add(sLine);
        }


        /// <summary>
        /// Writes every UIDL line followed by CRLF to uidl.txt in the local folder with the system
        /// default encoding. FileMode.Create replaces the previous contents. On error the stream is
        /// closed and the exception is thrown again to the caller.
        /// </summary>
        private void _UpdateUIDL()
        {
            StringBuilder sb = new StringBuilder();
            int count = m_arUidl.Count;
            for (int i = 0; i < count; i++)
            {
                sb.Append(m_arUidl[i] as string);
                sb.Append("\r\n");
            }

            String fileName = String.Format("{0}\\{1}", m_curpath, m_uidlfile);
            FileStream myFileStream = null;
            try
            {
                myFileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                byte[] data = System.Text.Encoding.Default.GetBytes(sb.ToString());
                myFileStream.Write(data, 0, data.Length);
                myFileStream.Close();
            }
            catch (Exception ex)
            {
                if (myFileStream != null)
                    myFileStream.Close();
                throw ex;
            }
        }

        /// <summary>
        /// Reads uidl.txt into m_arUidl with each line trimmed. At end of file ReadLine returns
        /// null and Trim throws; the empty catch ends the load, keeping the lines already added. A
        /// missing file leaves the list empty.
        /// </summary>
        private void _LoadUIDL()
        {
            m_arUidl.Clear();
            String fileName = String.Format("{0}\\{1}", m_curpath, m_uidlfile);
            StreamReader sr = null;
            try
            {
                sr = File.OpenText(fileName);
                while (true)
                {
                    string line = sr.ReadLine();
                    char[] trimChars = "\r\n \t".ToCharArray();
                    line = line.Trim(trimChars);
                    m_arUidl.Add(line);
                }
            }
            catch (Exception)
            {
            }

            if (sr != null)
                sr.Close();
        }

        /// <summary>
        /// Client event handlers share one pattern: set the status text, pass m_bcancel back as the
        /// cancel flag, and pump window messages.
        /// </summary>
        public void OnConnected(object sender, ref bool cancel)
        {
            statusSever = "Connected ...";
            cancel = m_bcancel;
            Application.DoEvents();
        }

        public void OnQuit(object sender, ref bool cancel)
        {
            statusSever = "Quit ...";
            cancel = m_bcancel;
            Application.DoEvents();
        }

        public void OnReceivingDataStream(
             object sender,
             MailInfo info,
             int received,
             int total,
             ref bool cancel)
        {
            cancel = m_bcancel;
            Application.DoEvents();
        }

        public void OnIdle(object sender, ref bool cancel)
        {
            cancel = m_bcancel;
            Application.DoEvents();
        }

        public void OnAuthorized(object sender, ref bool cancel)
        {
            statusSever = "Authorized ...";
            cancel = m_bcancel;
            Application.DoEvents();
        }

        public void OnSecuring(object sender, ref bool cancel)
        {
            statusSever = "Securing ...";
            cancel = m_bcancel;
            Application.DoEvents();
        }

        /// <summary>
        /// Sorts ListViewItems by their third subitem, the received date text. Equal-length strings
        /// are compared character by character with the larger one first, so with the "yyyy-MM-dd
        /// HH:mm:ss" format later dates sort ahead.
        /// </summary>
        public int Compare(object x, object y)
        {
            ListViewItem ix = x as ListViewItem;
            ListViewItem iy = y as ListViewItem;
            String vx = ix.SubItems[2].Text;
            String vy = iy.SubItems[2].Text;
            if (vx.Length != vy.Length)
                return -1;
            int size = vx.Length;
            for (int i = 0; i < size; i++)
            {
                if (vx[i] > vy[i])
                    return -1;
                else if (vx[i] < vy[i])
                    return 1;
            }
            return 0;


      }

    }
}

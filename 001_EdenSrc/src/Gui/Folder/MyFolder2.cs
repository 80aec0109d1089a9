/*
 * Shows a file explorer in the control panel's second pane, rooted at a folder worked out from the
 * master panel's current row, with a tool strip of folder actions above it. Open builds the view,
 * adds buttons chosen by the master panel's name, hooks the row controller's add, save, cancel,
 * delete, position and binding events, and starts a connection check whose end gives the first
 * refresh. RefreshView is the one path that repoints the explorer, gated by the connection state,
 * the stopRefreshing flag and visibility. The Word actions copy the selected .doc or .docx to a
 * name ending in _W and edit only that copy.
 */
namespace Eden.Src.Gui.Folder
{
    using Eden.Src.AlgorEngine;
    using Eden.Src.Gui.Controls;
    using Eden.Src.Gui.Controls.ToolStrip;
    using Eden.Src.Gui.Dialogs;
    using Eden.Src.Sql;
    using Eden.Src.Utils.Controller;
    using QualaTro.Algor.Utils;
    using Syncfusion.DocIO.DLS;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The constructor only creates the controllers. Open must run before RefreshView or any button
    /// handler, because directory, fileExplorer and toolStrip stay null until Initialize and
    /// InitializeToolStrip set them.
    /// </summary>
    public class MyFolder2 : Panel, IFolder, IFolderController
    {
        #region Pola

        /// <summary>
        /// Hosts this panel in its Panel2 and supplies, through SpecMasterPanel, the row whose
        /// values give the folder, the record id and the button set.
        /// </summary>
        private readonly MyControlPanel controlPanel;
        private readonly FolderConnectionController folderConnectionController;
        /// <summary>
        /// Not readonly because GetFolderPath replaces it. After that call, RefreshView and the
        /// buttons use the replacement built with useParent false.
        /// </summary>
        private FolderController folderController;
        /// <summary>
        /// Holds the shown path, the connection error or an empty string. RefreshView compares its
        /// text with the row's path, and Dialog_Click and MakeScan_Click read their target folder
        /// back from it.
        /// </summary>
        private ToolStripTextBox directory;
        private FileExplorer fileExplorer;
        /// <summary>
        /// True from OnBeforeAddNew or BindingSuspended until a save, cancel, delete or
        /// BindingResumed. While it is set, RefreshView hides the explorer.
        /// </summary>
        private bool stopRefreshing;
        private bool refreshing;
        private MyToolStrip toolStrip;
        /// <summary>
        /// Captured when the object is built, so the constructor must run on the thread that owns
        /// the window.
        /// </summary>
        private readonly System.Threading.Thread uiThread = System.Threading.Thread.CurrentThread;

        #endregion

        #region Events

        /// <summary>
        /// Handlers receive the prepared arguments and may overwrite the address, subject, body or
        /// attachments before the mail goes out.
        /// </summary>
        public event Action<BeforeEmailSendArgs> BeforeEmailSend;
        /// <summary>
        /// Raised only at the end of InitializeToolStrip, after the standard buttons exist, so
        /// subscribers can append their own with AddSeparator and AddButton. It never fires if
        /// Panel2's first control is not a MyToolStrip.
        /// </summary>
        public event Action Initialized;

        #endregion

        #region Constr.

        /// <summary>
        /// The controller made here uses useParent true. Finished is wired now, but the check
        /// itself only starts in Open.
        /// </summary>
        public MyFolder2(MyControlPanel controlPanel)
        {
            Name = "MyFolder1";
            this.controlPanel = controlPanel;

            folderController = new FolderController(controlPanel, true);

            folderConnectionController = new FolderConnectionController();
            folderConnectionController.Finished += FolderConnectionController_Finished;
        }

        #endregion

        #region Metody
        /// <summary>
        /// Finished may be raised off the UI thread. The call is posted through BeginInvoke and
        /// re-enters here, so RefreshView only ever touches the controls on the UI thread. The
        /// check's thread does not wait for it: Mono drops a call posted to a window destroyed
        /// before the call is read, and an Invoke waited for it for ever. The thread is told by
        /// the one that made the view, not by InvokeRequired, which Mono answers false while the
        /// window has no handle (a window made meanwhile was then drawn from the check's thread,
        /// which waited on X for ever with the UI thread).
        /// </summary>
        private void FolderConnectionController_Finished()
        {
            if (System.Threading.Thread.CurrentThread != uiThread)
            {
                // With no handle (the window not made yet, or being remade) the view refreshes
                // when shown.
                if (IsHandleCreated)
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        FolderConnectionController_Finished();
                    }));
                return;
            }
            if (!IsHandleCreated)
                return;

            RefreshView();
        }
        /// <summary>
        /// Keeps the text box in step when the user moves inside the explorer, and clears the
        /// preview document's address. Because the text then differs from the row path, the next
        /// row change reloads even if the row's folder is the same.
        /// </summary>
        private void List_DirectoryOpened(string path)
        {
            SetDirectoryText(path);
            if (fileExplorer.Preview)
                fileExplorer.Document.Url = null;
        }
        /// <summary>
        /// The checks run in a fixed order: connection, then the stop flag and visibility, then
        /// folder existence, then the row-change shortcut. A missing folder hides the explorer
        /// rather than creating the folder.
        /// </summary>
        public void RefreshView(object sender = null, bool changedRow = false)
		{
            if (!folderConnectionController.IsConnected)
            {
                SetDirectoryText(folderConnectionController.ConnectionError);
                return;
            }

            if (stopRefreshing || !Visible)
            {
                SetDirectoryText("");
                // Controls[0] is the file explorer, the only child Initialize adds.
                Controls[0].Visible = false;
                return;
            }

            var path = folderController.GetPath();
            if (!Directory.Exists(path))
            {
                SetDirectoryText("");
                Controls[0].Visible = false;
                return;
            }

            // Example: moving to a row whose folder equals the shown text does nothing. Moving to
            // a row with another folder empties CheckedFiles, so ticks from the previous row are
            // not mailed as attachments.
            if (changedRow && directory.Text == path)
            {
                return;
            }
            else if (changedRow && directory.Text != path)
            {
                fileExplorer.CheckedFiles.Clear();
            }

            // Not again while the explorer reloads (a refresh its window's messages start there).
            if (refreshing)
                return;
            refreshing = true;
            try
            {
                SetDirectoryText(path);
                // RowDirectory is set before the reload, so the explorer knows the row's own
                // folder while it loads.
                fileExplorer.RowDirectory = path;
                fileExplorer.RefreshView(path);
            }
            finally
            {
                refreshing = false;
            }
		}

        /// <summary>
        /// Replaces the shared controller with one built for the given panel and useParent false,
        /// then computes the path with its parameters. Later refreshes keep using this controller.
        /// </summary>
        public string GetFolderPath(MyControlPanel panel)
        {
            folderController = new FolderController(panel, useParent: false);
            return folderController.GetPath(calcParams: true);
        }

        /// <summary>
        /// Puts the caret after the last character, so a path longer than the 300-pixel box shows
        /// its end.
        /// </summary>
        private void SetDirectoryText(string text)
        {
            directory.Text = text;
            directory.SelectionStart = text.Length;
        }

        private void Refresh_Click(object sender, EventArgs e)
        {
            RefreshView(sender);
        }

        /// <summary>
        /// Copies user-picked files into the shown folder. If that folder cannot be created, it
        /// falls back to the controller's path.
        /// </summary>
        private void Dialog_Click(object sender, EventArgs e)
        {
            var path = directory.Text;
            if (string.IsNullOrEmpty(path))
                return;

            IOHelper.CreateDirectoryIfNotExists(path);
            if (!Directory.Exists(path))
            {
                path = folderController.GetPath();
                IOHelper.CreateDirectoryIfNotExists(path);
            }

            var openFileDialog = new OpenFileDialog
            {
                InitialDirectory = path,
                Multiselect = true,
                Filter = "Pliki  (*.*)|*.*"
            };

            var dialog = openFileDialog.ShowDialog();
            if (dialog != DialogResult.None)
            {
                if (dialog == DialogResult.OK)
                {
                    // Same-named files are overwritten. A failed copy is reported and the loop
                    // goes on with the next file.
                    foreach (var file in openFileDialog.FileNames)
                    {
                        try
                        {
                            File.Copy(file, path + "\\" + Path.GetFileName(file), true);
                        }
                        catch (Exception ex)
                        {
                            Messages.ShowMessage("Podczas kopiowania pliku '" + file + "' wystapił błąd.\n" + ex.Message, "Folder");
                        }
                    }
                }

                // Runs after OK or Cancel alike, so the explorer always reopens on the target
                // folder.
                fileExplorer.OpenFolder(path);
            }
        }

        /// <summary>
        /// Requires a selected .doc or .docx and at least one master row. The file name's null
        /// check comes first, so a null extension is never upper-cased.
        /// </summary>
        private void ChangeMarkUp_Click(object sender, EventArgs e)
        {
            var fileName = fileExplorer.SelectedItemPath;
            var extension = Path.GetExtension(fileName);
            if (string.IsNullOrEmpty(fileName) || (extension.ToUpper() != ".DOC" && extension.ToUpper() != ".DOCX")
                || controlPanel.SpecMasterPanel.ControlPanelController.Count == 0)
            {
                Messages.ShowMessage("Nie zaznaczono pliku *.doc lub *.docx", "Komunikat");
                return;
            }

            // The project id comes from id_projekt, falling back to id only on the PRO00 panel. A
            // value that is null, DBNull or not a whole number ends the action silently.
            var id = controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id_projekt");
            if (id == null && controlPanel.SpecMasterPanel.Name == "PRO00")
            {
                id = controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
            }

            if (id == null || id == DBNull.Value)
            {
                return;
            }

            long idValue;
            if (!Int64.TryParse(id.ToString(), out idValue))
            {
                return;
            }

            ControlParams controlParams = new ControlParams();
            // Builds the parameters for CBZNACZNIKI_SEL. Its CbSelect text is the query that
            // yields the marker and replacement pairs for the id.
            if (!DalvofenBuilder.GetInstance.BuildParam("CBZNACZNIKI_SEL", ref controlParams))
            {
                return;
            }

            if (string.IsNullOrEmpty(controlParams.CbSelect))
                return;

            var path = fileName;
            var name = Path.GetFileNameWithoutExtension(path);
            var extesion = Path.GetExtension(path);
            var dir = Path.GetDirectoryName(path);
            // Example: report.docx becomes report_W.docx, while report_W.docx is edited in place.
            if (!name.EndsWith("_W"))
            {
                path = Path.Combine(dir, $"{name}_W{extesion}");
            }

            // The copy is made only once. Later runs reuse the existing _W file, whose markers may
            // already be replaced.
            if (File.Exists(fileName) && !File.Exists(path))
            {
                File.Copy(fileName, path);
            }

            if (File.Exists(path))
            {
                WordDocument wordDocument = new WordDocument();
                wordDocument.Open(path);

                using (IDbCommand command = DbFactory.GetCommand(controlParams.CbSelect))
                {
                    command.Parameters.Add(DbFactory.GetDataParameter("id", idValue));

                    try
                    {
                        using (IDataReader dataReader = command.ExecuteReader())
                        {
                            // Column 0 is the marker and column 1 its text. Replace is called
                            // case-sensitive and whole-word. A row that fails is reported and the
                            // loop continues.
                            while (dataReader.Read())
                            {
                                try
                                {
                                    var mask = dataReader[0].ToString();
                                    var value = dataReader[1].ToString();
                                    wordDocument.Replace(mask, value, true, true);
                                }
                                catch (Exception ex)
                                {
                                    Messages.ShowError(string.Concat(new string[]
                                    {
                                        "Błąd odczytu ",
                                        controlParams.CbSelect,
                                    }), ex);
                                }
                            }
                            dataReader.Close();
                        }
                    }
                    catch
                    {
                    }
                }

                wordDocument.Save(path);
                wordDocument.Close();
                // Refreshes so a newly made _W copy shows in the list before it is opened.
                RefreshView();
                IOHelper.OpenFileSave(path);
            }
        }

        /// <summary>
        /// Uses the same selection checks and _W copy as ChangeMarkUp, but takes the id only from
        /// the id column.
        /// </summary>
        private void InsertTable_Click(object sender, EventArgs e)
        {
            var fileName = fileExplorer.SelectedItemPath;
            var extension = Path.GetExtension(fileName);
            if (string.IsNullOrEmpty(fileName) || (extension.ToUpper() != ".DOC" && extension.ToUpper() != ".DOCX")
                || controlPanel.SpecMasterPanel.ControlPanelController.Count == 0)
            {
                Messages.ShowMessage("Nie zaznaczono pliku *.doc lub *.docx", "Komunikat");
                return;
            }

            var id = controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
            if (id == null || id == DBNull.Value)
            {
                return;
            }

            long idValue;
            if (!Int64.TryParse(id.ToString(), out idValue))
            {
                return;
            }

            var path = fileName;
            var name = Path.GetFileNameWithoutExtension(path);
            var extesion = Path.GetExtension(path);
            var dir = Path.GetDirectoryName(path);
            if (!name.EndsWith("_W"))
            {
                path = Path.Combine(dir, $"{name}_W{extesion}");
            }

            if (File.Exists(fileName) && !File.Exists(path))
            {
                File.Copy(fileName, path);
            }

            if (File.Exists(path))
            {
                WordDocument wordDocument = new WordDocument();
                wordDocument.Open(path);

                // The sections are copied to a list before the document is edited inside the loop.
                foreach (var section in wordDocument.Sections.Cast<WSection>().ToList())
                {
                    foreach(IWParagraph paragraph in section.Paragraphs)
                    {
                        // Each matching paragraph runs the BPRO00PTDRU report against the master
                        // panel, takes its table, stops the report and inserts a clone of the
                        // table right after the marker paragraph. Replace then clears every marker
                        // in the document, so later paragraphs no longer match and one run inserts
                        // one table.
                        if(paragraph.Text.Contains("<<Tabela>>"))
                        {
                            MyPrinter myPrinter = new MyPrinter(new ColumnParams(), controlPanel);
                            myPrinter.cmdRapGridRun(sender, "BPRO00PTDRU", "", controlPanel.SpecMasterPanel);
                            var table = myPrinter.cmdWordSyncWriteTable(sender, EventArgs.Empty);
                            myPrinter.cmdRapStop(sender, EventArgs.Empty);
                            myPrinter.MyForm.IsRaport = false;
                            var tbody = (paragraph as TextBodyItem).OwnerTextBody;
                            tbody.ChildEntities.Insert(tbody.ChildEntities.IndexOf(paragraph) + 1, (table as IEntity).Clone());
                            wordDocument.Replace("<<Tabela>>", "", true, true);
                        }
                    }
                }

                wordDocument.Save(path);
                wordDocument.Close();
                IOHelper.OpenFileSave(path);
            }
        }

        /// <summary>
        /// Reads the recipient with folderController.SelectEmail, bound to :id from the row's id
        /// column. The query runs only when the id parses and the query text is set.
        /// </summary>
        private void SendEmail_Click(object sender, EventArgs e)
        {
            string email = "";
            
            var idValue = controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
            if (idValue != null && Int64.TryParse(idValue.ToString(), out var id) && !string.IsNullOrEmpty(folderController.SelectEmail))
            {
                using (var command = DbFactory.GetCommand(folderController.SelectEmail))
                {
                    command.Parameters.Add(DbFactory.GetDataParameter(":id", id));
                    try
                    {
                        // A null scalar makes ToString throw. The error is shown and the address
                        // stays empty.
                        email = command.ExecuteScalar().ToString();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError("Błąd przy czytaniu maila.", ex);
                    }
                }
            }
            var args = new BeforeEmailSendArgs()
            {
                Email = email,
                Subject = "",
                Body = "",
                Attachments = fileExplorer.CheckedFiles
            };

            try
            {
                BeforeEmailSend?.Invoke(args);
            }
            catch
            {

            }

            // This tests args.Email, so an address set by a handler is kept. When neither the
            // query nor a handler gave one, a placeholder is used.
            if (string.IsNullOrEmpty(args.Email))
            {
                args.Email = "my_adres@.pl";
            }

            MailHelper.SendMail(new string[] { args.Email }, args.Subject, args.Body, args.Attachments);
        }

        private void SendSMS_Click(object sender, EventArgs ee)
        {
            return;
        }

        /// <summary>
        /// Refuses while the box shows the literal text BAZA DANYCH. Otherwise it scans into the
        /// shown folder and refreshes to list the result.
        /// </summary>
        private void MakeScan_Click(object sender, EventArgs e)
        {
            var path = directory.Text;
            if (path == "BAZA DANYCH")
            {
                Messages.ShowMessage("Zmień folder", "Folder");
                return;
            }

            AnnexHelper.MakeScanAnnex(path);

            RefreshView();
        }

        #endregion

        #region Implementacja IFolder

        /// <summary>
        /// Initialize must come first because the DirectoryOpened hook needs fileExplorer.
        /// InitializeToolStrip creates the directory box that every refresh writes to.
        /// </summary>
        public void Open()
        {
            Initialize();
            InitializeToolStrip();
            fileExplorer.List.DirectoryOpened += List_DirectoryOpened;

            var cpController = controlPanel.SpecMasterPanel.ControlPanelController;
            cpController.OnBeforeAddNew += StopRefreshing;
            cpController.OnAfterSave += StartRefreshing;
            cpController.OnAfterCancelEdit += StartRefreshing;
            cpController.OnAfterDelete += StartRefreshing;
            // Position changes pass changedRow true, so a move within the same folder skips the
            // reload.
            cpController.PositionChanged += (s, e) => RefreshView(null, true);
            cpController.BindingSuspended += StopRefreshing;
            cpController.BindingResumed += StartRefreshing;

            controlPanel.VisibleChanged += ControlPanel_VisibleChanged;
            // The check's end is marshalled to the window's thread through the view's handle: a
            // view built before its window has one checks once the handle exists.
            if (IsHandleCreated)
                folderConnectionController.CheckConnection();
            else
                HandleCreated += (s, e) => folderConnectionController.CheckConnection();
            // Set last, once the explorer is sized and placed in Panel2.
            fileExplorer.SetSplitters();
        }

        /// <summary>
        /// Refreshes only when the panel becomes visible. Hiding needs no work, since RefreshView
        /// checks visibility itself.
        /// </summary>
        private void ControlPanel_VisibleChanged(object sender, EventArgs e)
        {
            if (controlPanel.Visible)
            {
                RefreshView();
            }
        }

        /// <summary>
        /// Each toggle refreshes at once, so the explorer hides as soon as editing or suspension
        /// starts and returns when it ends.
        /// </summary>
        private void StopRefreshing()
        {
            stopRefreshing = true;
            RefreshView();
        }

        private void StartRefreshing()
        {
            stopRefreshing = false;
            RefreshView();
        }

        /// <summary>
        /// The 25-pixel top offset and the reduced height leave room for the tool strip in Panel2.
        /// The anchors keep the panel resizing with the pane.
        /// </summary>
        private void Initialize()
        {
            SuspendLayout();

            Location = new Point(0, 25);
            Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // The explorer gets the same size, and layout is resumed without an immediate pass.
            Size = new Size(controlPanel.Panel2.Size.Width, controlPanel.Panel2.Height - 25);

            fileExplorer = new FileExplorer(controlPanel, folderController);
            fileExplorer.Name = "treePanel";
            fileExplorer.TabIndex = 1;
            fileExplorer.Tag = this;
            fileExplorer.BackColor = FolderHelper.BACKCOLOR;
            fileExplorer.Size = this.Size;

            Controls.Add(fileExplorer);
            controlPanel.Panel2.Controls.Add(this);

            ResumeLayout(false);
        }

        private void InitializeToolStrip()
        {
            // Works only if Panel2's first control is the tool strip. Otherwise no buttons are
            // added and Initialized is not raised.
            if (!(controlPanel.Panel2.Controls[0] is MyToolStrip))
            {
                return;
            }

            toolStrip = (MyToolStrip)controlPanel.Panel2.Controls[0];
            var label = new ToolStripLabel
            {
                Font = FolderFont,
                ImageTransparentColor = Color.Black,
                Size = new Size(70, 22),
                Text = "Folder "
            };
            directory = new ToolStripTextBox
            {
                AutoSize = false,
                Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0),
                Size = new Size(300, 22),
                ReadOnly = true,
                Text = "",
            };
            directory.ImageTransparentColor = Color.Black;

            var refresh = new FolderToolStripButton("Odśwież", "zamien2", Refresh_Click);
            var dialog = new FolderToolStripButton("Okno dialogowe", "copy2", Dialog_Click);
            var sendEmail = new FolderToolStripButton("Wyślij mail", "dopiszraport", SendEmail_Click);
            var sendSMS = new FolderToolStripButton("Wyślij sms", "", SendSMS_Click);
            var scan = new FolderToolStripButton("Skanowanie", "druk2", MakeScan_Click);

            toolStrip.Items.AddRange(new ToolStripItem[] { label, directory, separator, refresh, separator, dialog });

            // The button set depends on the master panel's name: PRO00P gets the markup, table and
            // mail buttons; PRO00, PRO05 and names containing PRO11 or ZS08 get mail only. Any
            // other panel asks the controller's Show flags.
            if (controlPanel.SpecMasterPanel.Name == "PRO00P")
            {
                var changeMarkUp = new FolderToolStripButton("Zamień znaczniki", "olowek1", ChangeMarkUp_Click);
                var insertTable = new FolderToolStripButton("Wstaw tabele", "excel", InsertTable_Click);

                toolStrip.Items.AddRange(new ToolStripItem[] { separator, changeMarkUp, separator, insertTable, separator, sendEmail });
            }
            else if (controlPanel.SpecMasterPanel.Name == "PRO00")
            {
                toolStrip.Items.AddRange(new ToolStripItem[] { separator, sendEmail });
            }
            else if (controlPanel.SpecMasterPanel.Name.Contains("PRO11") || controlPanel.SpecMasterPanel.Name == "PRO05" || controlPanel.SpecMasterPanel.Name.Contains("ZS08"))
            {
                toolStrip.Items.AddRange(new ToolStripItem[] { separator, sendEmail });
            }
            else
            {
                if (folderController.ShowEmail)
                {
                    toolStrip.Items.AddRange(new ToolStripItem[] { separator, sendEmail });
                }

                if (folderController.ShowSMS)
                {
                    toolStrip.Items.AddRange(new ToolStripItem[] { separator, sendSMS });
                }

                if (folderController.ShowScan)
                {
                    toolStrip.Items.AddRange(new ToolStripItem[] { separator, scan });
                }
            }

            Initialized?.Invoke();
        }

        /// <summary>
        /// These let Initialized subscribers extend the strip after the standard items.
        /// </summary>
        public void AddSeparator()
        {
            toolStrip.Items.Add(separator);
        }

        public void AddButton(string text, string image, EventHandler handler)
        {
            toolStrip.Items.Add(new FolderToolStripButton(text, image, handler));
        }

        /// <summary>
        /// A new separator is built on every access, because a tool strip item can be placed only
        /// once. The repeated uses in one AddRange each need their own instance.
        /// </summary>
        private ToolStripSeparator separator => new ToolStripSeparator
        {
            Size = new Size(16, 25),
        };
        /// <summary>
        /// A new Font is created on every read.
        /// </summary>
        public static Font FolderFont => new Font("Microsoft Sans Serif", 9.25f, FontStyle.Regular, GraphicsUnit.Point, 0);

        /// <summary>
        /// Exposes the explorer's live set, not a copy, and throws before Open because fileExplorer
        /// is null then.
        /// </summary>
        public HashSet<string> CheckedFiles => fileExplorer.CheckedFiles;

        #endregion
    }
}

/*
 * Handlers behind form buttons, each taking the clicked control as sender (cast to IEdenClickable
 * to reach its panel) and a '|'-separated parameter string. They scan pages into a database table
 * through WIA and preview them, import a Word request into zallelor_jazdy and its route points,
 * check a user's right to add users, validate colour strings, and forward declaration actions to
 * DeklaracjeHelper. The preview window links its pieces through Tag properties: the panel's Tag
 * holds the page combo, the combo's Tag holds the picture box, the print button's Tag holds the
 * panel, and the form's Tag holds the document id. InvoiceShow must set up these tags before
 * dru_Click or cb_NextInvoicePage run, because both handlers cast them back.
 */
using System;
using System.IO;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;

using Eden.Src.Gui.Constant;
using Eden.Src.Sql;
using Eden.Src.Gui.Controls;


namespace Eden.Src.Gui
{
    //Metody dla logiki programu związanej z konkretnymi przyciskami na formularzach
    public partial class EdenControlsEventMethods
    {
        /// <summary>
        /// Skanuje stronę faktury/dowodu i zapisuje ją w bazie.
        /// </summary>
        public static void InvoiceScan(object sender, string par)
        {
            // The sender must implement IEdenClickable or this cast throws. A null panel or a
            // controller with no rows makes the method return silently, with no message.
            Eden.Src.Gui.Controls.MyControlPanel MyPanel = ((IEdenClickable)sender).MyControlPanel;
            if (MyPanel == null)
                return;

            if (MyPanel.ControlPanelController.Count < 1)
                return;

            // par has the form "idColumn|table|linkColumn", for example "|ks_faz_scan|id_ks_faz":
            // pars[0] names the grid column with the document id (empty means "id"), pars[1] is
            // the scan table and pars[2] the column in it that points to the document. A string
            // with fewer than three parts throws when pars[1] is first used.
            string[] pars = par.Split('|');

            object invoiceId;
            if (String.IsNullOrEmpty(pars[0]))
            {
                invoiceId = MyPanel.ControlPanelController.GetCellValue("id");
            }
            else
            {
                invoiceId = MyPanel.ControlPanelController.GetCellValue(pars[0]);
            }

            // Only a long id goes on; null, DBNull or an id of another numeric type ends the
            // method without a message.
            if (invoiceId is long)
            {
                long invoice_nrl = (long)invoiceId;

                string str;
                // The suggested page number is one past the highest page already stored for this
                // document, and coalesce makes it 1 when there are none. Example: pages 1 and 2
                // stored gives 3.
                using (IDbCommand cmd = DbFactory.GetCommand("select coalesce(max(page_nr),0) + 1 from " + pars[1] + " where " + pars[2] + " = " + invoice_nrl.ToString()))
                {
                    // The input box is created on first use and kept on the form, so later calls
                    // reuse the same dialog.
                    if (MyPanel.MyForm.MyIB == null)
                        MyPanel.MyForm.MyIB = new Gui.Dialogs.MyInputBox(MyPanel.MyForm);
                    str = MyPanel.MyForm.MyIB.MyIB(sender, "Currency", "Podaj numer strony skanowanego dokumentu/faktury", cmd.ExecuteScalar().ToString(), "6");
                }

                int page_nr = 0;
                // A non-integer entry stops here, before the scanner dialog is opened, so nothing
                // is scanned or written.
                if (!int.TryParse(str, out page_nr))
                {
                    Eden.Src.Gui.Dialogs.Messages.ShowMessage("Podano niepoprawny numer strony", "Komunikat", MessageBoxButtons.OK, Eden.Src.Gui.Constant.MessageType.Information);
                    return;
                }
                try
                {
                    // The WIA common dialog asks for a grayscale scan in the format held by
                    // wiaFormatJPEG. The last flag is CancelError = false, so a cancelled scan
                    // returns null instead of throwing, and img.SaveFile below then throws the
                    // NullReferenceException that is reported as an interrupted scan.
                    WIA.ImageFile img = (WIA.ImageFile)new WIA.CommonDialog().ShowAcquireImage(
                    WIA.WiaDeviceType.ScannerDeviceType,
                    WIA.WiaImageIntent.GrayscaleIntent,
                    WIA.WiaImageBias.MinimizeSize,
                    wiaFormatJPEG,
                    false,
                    true,
                    false);

                    // GetTempFileName creates an empty file, and ImageFile.SaveFile fails when the
                    // target already exists, so the file is deleted first and only its name is
                    // reused.
                    string tMPFileName = System.IO.Path.GetTempFileName();
                    if (File.Exists(tMPFileName))
                        File.Delete(tMPFileName);
                    img.SaveFile(tMPFileName);

                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                    FileStream fs2 = new FileStream(tMPFileName, FileMode.Open, FileAccess.Read);
                    BufferedStream bs = new BufferedStream(fs2);
                    BinaryReader br = new BinaryReader(bs);
                    // The whole image file is read into memory; the length is cast to int, so the
                    // file must fit in an int-sized array.
                    byte[] scan = br.ReadBytes((int)fs2.Length);
                    br.Close();
                    fs2.Close();

                    try
                    {
                        // The same command first deletes any row for this document and page
                        // number, then gets new text and parameters for the insert. Rescanning an
                        // existing page number therefore replaces that page instead of adding a
                        // duplicate.
                        using (IDbCommand cmd2 = DbFactory.GetCommand("delete from " + pars[1] + " where " + pars[2] + " = " + invoice_nrl.ToString() + " and page_nr=" + page_nr))
                        {
                            cmd2.ExecuteNonQuery();
                            string sql = "INSERT INTO " + pars[1] + "(" + pars[2] + ", scan, page_nr) VALUES (:id, :scan, :page_nr)";
                            cmd2.CommandText = sql;

                            cmd2.Parameters.Add(Eden.Src.Sql.DbFactory.GetDataParameter("id", invoice_nrl));
                            cmd2.Parameters.Add(Eden.Src.Sql.DbFactory.GetDataParameter("scan", (object)scan));
                            cmd2.Parameters.Add(Eden.Src.Sql.DbFactory.GetDataParameter("page_nr", page_nr));
                            cmd2.ExecuteNonQuery();
                        }
                    }
                    finally
                    {
                        // The temp file is removed whether or not the database steps succeed; a
                        // database error still reaches the catch blocks below.
                        if (File.Exists(tMPFileName)) File.Delete(tMPFileName);
                    }
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    if (Eden.Src.Gui.Dialogs.Messages.ShowMessage("Czy chcesz zeskanować kolejną stronę?", "Komunikat", MessageBoxButtons.YesNo, Eden.Src.Gui.Constant.MessageType.Information) == DialogResult.Yes)
                    {
                        // Each extra page is a nested call that re-reads the id from the current
                        // row and again suggests the next free page number, so a long session
                        // deepens the call stack by one frame per page.
                        InvoiceScan(sender, par);
                    }
                }
                catch (NullReferenceException ex)
                {
                    Eden.Src.Gui.Dialogs.Messages.ShowMessage("Skanowanie zostało przerwane\n\n" +
                        ex.Message, "Komunikat", MessageBoxButtons.OK, Eden.Src.Gui.Constant.MessageType.Information);
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    Eden.Src.Gui.Dialogs.Messages.ShowMessage("W systemie nie odnaleziono skanerów\n\n" +
                        ex.Message, "Komunikat", MessageBoxButtons.OK, Eden.Src.Gui.Constant.MessageType.Information);
                }
                catch (Exception ex)
                {
                    Eden.Src.Gui.Dialogs.Messages.ShowMessage("Skanowanie nie mogło zostać ukończone\n\n" +
                        ex.Message, "Komunikat", MessageBoxButtons.OK, Eden.Src.Gui.Constant.MessageType.Information);
                }
            }
        }

        /// <summary>
        /// Opens a maximized modal window showing the lowest-numbered scanned page of the selected
        /// document, with a combo to switch pages and a print button. It uses the same par format
        /// and id checks as InvoiceScan.
        /// </summary>
        public static void InvoiceShow(object sender, string par)
        {
            Eden.Src.Gui.Controls.MyControlPanel MyPanel = ((IEdenClickable)sender).MyControlPanel;
            if (MyPanel == null) return;

            if (MyPanel.ControlPanelController.Count < 1)
                return;

            string[] pars = par.Split('|');

            object invoiceId;
            if (String.IsNullOrEmpty(pars[0]))
            {
                invoiceId = MyPanel.ControlPanelController.GetCellValue("id");
            }
            else
            {
                invoiceId = MyPanel.ControlPanelController.GetCellValue(pars[0]);
            }

            if (invoiceId is long)
            {
                long invoice_nrl = (long)invoiceId;

                // The first page shown is the one with the smallest page_nr, not necessarily page
                // 1.
                string sql = " select scan from  " + pars[1] + " where " + pars[2] + " = " + invoice_nrl.ToString() + " order by page_nr limit 1 ";

                // This query fills the page combo with every stored page number in ascending
                // order.
                string sqlp = " select page_nr from " + pars[1] + " where " + pars[2] + " = " + invoice_nrl.ToString() + " order by page_nr ";

                using (IDbCommand cmd = DbFactory.GetCommand(sql))
                {
                    object o = cmd.ExecuteScalar();

                    // With no scan rows ExecuteScalar returns null, so the "not scanned" message
                    // is shown instead of the window.
                    if (o is byte[])
                    {
                        // The bytes are copied into a memory stream and rewound to position 0 so
                        // Bitmap reads the image from its start.
                        MemoryStream str = new MemoryStream();
                        BufferedStream bs = new BufferedStream(str);
                        BinaryWriter bw = new BinaryWriter(bs);
                        bw.Write((byte[])o);
                        bw.Flush();
                        str.Position = 0;

                        Form frm = new Form();
                        frm.Text = "Podgląd dokumentu/faktury";
                        frm.ShowInTaskbar = false;
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.WindowState = FormWindowState.Maximized;
                        try
                        {
                            // pobranie zasobu z ikoną
                            Stream iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(Application.ProductName + ".tree2.ico");
                            // przypisanie ikony okienka
                            frm.Icon = new Icon(iconStream);
                            iconStream.Dispose();
                        }
                        catch
                        {
                        }

                        frm.FormBorderStyle = FormBorderStyle.FixedToolWindow;

                        ToolStripContainer tsc = new ToolStripContainer();
                        tsc.Dock = DockStyle.Fill;

                        ToolStrip ts = new ToolStrip();
                        ts.Renderer = new Eden.Src.Gui.Controls.EdenToolStripRenderer();
                        tsc.TopToolStripPanel.Controls.Add(ts);

                        ToolStripLabel tslsgr2 = new ToolStripLabel();
                        tslsgr2.Text = "Strona";
                        ts.Items.Add(tslsgr2);

                        ToolStripComboBox cb = new ToolStripComboBox();
                        // The command is reused for the page list after its scalar query has
                        // finished.
                        cmd.CommandText = sqlp;
                        using (DbDataAdapter da = DbFactory.GetDataAdapter(cmd))
                        {
                            DataTable dt = new DataTable();
                            da.Fill(dt);
                            // Binding selects the first row, and the SelectedIndexChanged handler
                            // is attached only afterwards, so the page first shown comes from the
                            // query above, not from cb_NextInvoicePage.
                            cb.ComboBox.DataSource = dt;
                        }
                        cb.ComboBox.DisplayMember = "page_nr";

                        cb.DropDownStyle = ComboBoxStyle.DropDownList;
                        cb.SelectedIndexChanged += new EventHandler(cb_NextInvoicePage);
                        ts.Items.Add(cb);

                        // The panel's Tag now holds this combo, replacing any earlier value, so
                        // dru_Click can read the selected page number from it.
                        MyPanel.Tag = cb;

                        ToolStripButton btimg = new ToolStripButton();
                        btimg.BackColor = System.Drawing.Color.Transparent;
                        btimg.Text = "Drukuj";
                        btimg.Click += new System.EventHandler(dru_Click);
                        ts.Items.Add(btimg);

                        // The button carries the panel in its Tag; dru_Click casts it back to
                        // MyControlPanel.
                        btimg.Tag = MyPanel;

                        frm.Controls.Add(tsc);

                        // The document id stored here is what both handlers recover by walking up
                        // to the form with FindTopControl and casting Tag to long.
                        frm.Tag = invoice_nrl;

                        QAlbum.ScalablePictureBox pb = new QAlbum.ScalablePictureBox();
                        // cb_NextInvoicePage puts each newly chosen page into this picture box
                        // through the combo's Tag.
                        cb.Tag = pb;

                        pb.Dock = DockStyle.Fill;
                        pb.Picture = new Bitmap(str);
                        tsc.ContentPanel.Controls.Add(pb);

                        // The stream is closed only after the preview closes, because GDI+ may
                        // read the image lazily from its source stream.
                        frm.ShowDialog();

                        // Runs only after ShowDialog returns, that is, after the preview window is
                        // closed.
                        str.Close();
                        bw.Close();
                    }
                    else
                        Eden.Src.Gui.Dialogs.Messages.ShowMessage("Dokument nie został zeskanowany", "Komunikat", MessageBoxButtons.OK, Eden.Src.Gui.Constant.MessageType.Information);
                }
            }
        }

        /// <summary>
        /// Prints the page chosen in the preview combo. It fetches the page bytes again from
        /// ks_faz_scan by id_ks_faz and page_nr, whatever table par named when the preview was
        /// opened.
        /// </summary>
        private static void dru_Click(System.Object sender, System.EventArgs e)
        {
            MyControlPanel MyPanel = (MyControlPanel)((ToolStripButton)sender).Tag;

            try
            {
                // The combo's text is the displayed page_nr, so it parses as the page number; a
                // failed parse does nothing.
                ToolStripComboBox cb = (ToolStripComboBox)MyPanel.Tag;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                int page_nr = 0;
                if (int.TryParse(cb.Text, out page_nr))
                {
                    long invoice_nrl = (long)((Form)DalvofenBuilder.FindTopControl(sender, typeof(Form))).Tag;
                    using (IDbCommand cmd = DbFactory.GetCommand("select scan from ks_faz_scan where id_ks_faz = " + invoice_nrl.ToString() + " and page_nr = " + page_nr.ToString()))
                    {
                        byte[] output = cmd.ExecuteScalar() as byte[];
                        if (output != null)
                        {
                            MemoryStream str = new MemoryStream();
                            BufferedStream bs = new BufferedStream(str);
                            BinaryWriter bw = new BinaryWriter(bs);
                            bw.Write(output);
                            bw.Flush();
                            str.Position = 0;

                            // The bitmap is built only when the combo still has its picture box in
                            // Tag; the image printed comes from the freshly read bytes, not from
                            // the picture box.
                            if (cb.Tag != null)
                            {
                                Bitmap memoryImage = new Bitmap(str);
                                PrintDialog printDialog1 = new PrintDialog();
                                printDialog1.PrinterSettings = new PrinterSettings();

                                // The dialog is owned by the panel's form; any result other than
                                // OK prints nothing.
                                if (DialogResult.OK == printDialog1.ShowDialog(MyPanel.MyForm))
                                {
                                    PrintDocument pd = new PrintDocument();
                                    pd.DocumentName = "scan";
                                    pd.PrinterSettings = printDialog1.PrinterSettings;
                                    // The handler draws the image once at the top-left of the page
                                    // and never sets HasMorePages, so the job is a single sheet;
                                    // an image larger than the printable area is cut off.
                                    pd.PrintPage += (sender1, x) =>
                                    {
                                        x.Graphics.DrawImage(memoryImage, 0, 0);
                                    };
                                    pd.Print();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the Tag casts, ends up here; the finally block then
                // restores the cursor.
                Eden.Src.Gui.Dialogs.Messages.ShowMessage("Nie udało się pobrać strony\n\n" +
                    ex.Message, "Komunikat", MessageBoxButtons.OK, Eden.Src.Gui.Constant.MessageType.Information);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs when the user picks another page in the preview combo and swaps the picture for
        /// that page.
        /// </summary>
        private static void cb_NextInvoicePage(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // A sender that is not a ToolStripComboBox gives null here, and the following
                // line's NullReferenceException is reported by the catch below.
                ToolStripComboBox cb = sender as ToolStripComboBox;

                string tx = cb.Text;
                int page_nr = 0;
                if (int.TryParse(tx, out page_nr))
                {
                    long invoice_nrl = (long)((Form)(DalvofenBuilder.FindTopControl(sender, typeof(Form)))).Tag;
                    using (IDbCommand cmd = DbFactory.GetCommand("select scan from ks_faz_scan where id_ks_faz = " + invoice_nrl.ToString() + " and page_nr = " + page_nr.ToString()))
                    {
                        object o = cmd.ExecuteScalar();

                        // If the page row no longer exists, ExecuteScalar gives null and the
                        // current picture stays unchanged.
                        if (o is byte[])
                        {
                            byte[] output = (byte[])o;
                            MemoryStream str = new MemoryStream();
                            BufferedStream bs = new BufferedStream(str);
                            BinaryWriter bw = new BinaryWriter(bs);
                            bw.Write(output);
                            bw.Flush();
                            str.Position = 0;

                            // The new Bitmap is built from the rewound memory stream and replaces
                            // the picture box's image.
                            if (cb.Tag != null)
                            {
                                (cb.Tag as QAlbum.ScalablePictureBox).Picture = new Bitmap(str);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowMessage("Nie udało się pobrać strony\n\n" +
                    ex.Message, "Komunikat", MessageBoxButtons.OK, Eden.Src.Gui.Constant.MessageType.Information);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Passes the sender and the raw parameter string to NotifyHelper.SendMessage unchanged.
        /// </summary>
        public static void SendMessage(object sender, string par)
        {
            Eden.Src.AlgorEngine.NotifyHelper.SendMessage(sender, par);
        }

        /// <summary>
        /// Accepts three or four ';'-separated values that each parse as a byte (0–255). Examples:
        /// "255;0;10" and "1;2;3;4" pass; "255;0", "256;0;0" and "1;;2" fail. A null argument
        /// throws at Trim.
        /// </summary>
        public static bool ColorValid(string color)
        {
            byte d;
            int groups = 0;
            // Trim is used only to detect an empty string, which leaves groups at 0 and so returns
            // false. The parts are not trimmed, but byte.TryParse accepts surrounding whitespace,
            // so "1; 2; 3" passes.
            if (color.Trim().Length > 0)
            {
                var s = color.Split(';');
                foreach (var item in s)
                {
                    groups++;
                    if (!byte.TryParse(item, out d))
                        return false;
                }
            }

            if (groups == 3 || groups == 4)
                return true;
            else
                return false;
        }

        public static bool ValidEAN39(string s) { return true; }
        public static bool ValidEAN13(string s) { return true; }

        internal partial class ZallelorWniosek
        {
            /// <summary>
            /// Holds one request read from a Word document by ReadFromDoc. The fields are exposed
            /// only through getters, and ReadZallelorDoc writes each one to a zallelor_jazdy
            /// column, for example NumerWniosku to nr_wniosku, RodzajRozkladuJazdy to rrj and
            /// OkresWaznosciWniosku to oww.
            /// </summary>
            private string numerWniosku;
            private string rodzajRozkladuJazdy;
            private string okresWaznosciWniosku;
            /// <summary>
            /// The unit text is cut at its first space by ReadZallelorDoc and the result matched
            /// against zallelor_sljedn.kods.
            /// </summary>
            private string jednostkaZallelor;
            /// <summary>
            /// Passed whole as a code and matched against zallelor_slrodzpoc.kods.
            /// </summary>
            private string rodzajPociagu;
            private string nazwaPociagu;
            private string charakterKursowania;
            private string stacjaPoczatkowa;
            private string stacjaKoncowa;
            private string terminyKursowania;
            private string zestawienie;
            /// <summary>
            /// Both locomotive values are codes matched against zallelor_slsprz.kods; a code with
            /// no match leaves the column NULL.
            /// </summary>
            private string lok1;
            private string lok2;
            /// <summary>
            /// These decimals go to wn_masa, wn_dlugosc, wn_vmax, wn_masa_ham and wn_nacisk_osi.
            /// </summary>
            private decimal masa;
            private decimal dlugosc;
            private decimal vmax;
            private decimal masaHamujaca;
            private decimal naciskOsi;
            private DateTime data;
            private string uwagi;

            public string NumerWniosku
            {
                get { return numerWniosku; }
            }

            public string RodzajRozkladuJazdy
            {
                get { return rodzajRozkladuJazdy; }
            }

            public string OkresWaznosciWniosku
            {
                get { return okresWaznosciWniosku; }
            }

            public string JednostkaZallelor
            {
                get { return jednostkaZallelor; }
            }

            public string RodzajPociagu
            {
                get { return rodzajPociagu; }
            }

            public string NazwaPociagu
            {
                get { return nazwaPociagu; }
            }

            public string CharakterKursowania
            {
                get { return charakterKursowania; }
            }

            public string StacjaPoczatkowa
            {
                get { return stacjaPoczatkowa; }
            }

            public string StacjaKoncowa
            {
                get { return stacjaKoncowa; }
            }

            public string TerminyKursowania
            {
                get { return terminyKursowania; }
            }

            public string Zestawienie
            {
                get { return zestawienie; }
            }

            public string Lok1
            {
                get { return lok1; }
            }

            public string Lok2
            {
                get { return lok2; }
            }

            public decimal Masa
            {
                get { return masa; }
            }

            public decimal Dlugosc
            {
                get { return dlugosc; }
            }

            public decimal Vmax
            {
                get { return vmax; }
            }

            public decimal MasaHamujaca
            {
                get { return masaHamujaca; }
            }

            public decimal NaciskOsi
            {
                get { return naciskOsi; }
            }

            public DateTime Data
            {
                get { return data; }
            }

            public string Uwagi
            {
                get { return uwagi; }
            }

            /// <summary>
            /// The list starts empty, so Punkty is not null after construction. The import inserts
            /// one zallelor_punkty row per entry; with an empty list the old points are deleted and
            /// none take their place.
            /// </summary>
            private List<ZallelorPunkt> punkty = new List<ZallelorPunkt>();

            public List<ZallelorPunkt> Punkty
            {
                get { return punkty; }
            }
        }

        internal partial class ZallelorPunkt
        {
            /// <summary>
            /// One route point of a request. The import reads and overwrites its time strings,
            /// turning "12.35" into "12:35", and resolves the three traction vehicle codes to
            /// zallelor_slsprz ids.
            /// </summary>
            private string nazwaPunktuRozkladowego;
            private decimal predkoscMax;
            private string czasPrzyjazdu;
            private int postoj;
            private string kodPostoju;
            private string czasOdjazdu;
            private string pojazdTrakcyjny1;
            private string pojazdTrakcyjny2;
            private string pojazdTrakcyjny3;
            private decimal masaBrutto;
            private decimal dlugoscPociagu;
            private string uwagi;
        }

        /// <summary>
        /// This imports a Word request into the selected zallelor_jazdy row. It overwrites the row's
        /// request fields and replaces all its route points.
        /// </summary>
        public static void ReadZallelorDoc(object sender, string par)
        {
            try
            {
                // Any exception in the import, including a sender without a panel, is caught at
                // the end and shown as a load error.
                MyControlPanel ctrl = ((IEdenClickable)sender).MyControlPanel;
                // The import needs an existing row to update, so an empty grid asks the user to
                // create a request first.
                if (ctrl.ControlPanelController.Count == 0)
                {
                    Eden.Src.Gui.Dialogs.Messages.ShowMessage("Najpierw załóż nowy wniosek", "Komunikat",
                        MessageBoxButtons.OK, Eden.Src.Gui.Constant.MessageType.Information);
                    return;
                }
                // Only .doc files are offered; cancelling the dialog ends the method without any
                // change.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.DefaultExt = "doc";
                dlg.AddExtension = true;
                dlg.Filter = "Dokumenty Word (*.doc)|*.doc";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    ZallelorWniosek wn = ZallelorWniosek.ReadFromDoc(dlg.FileName);
                    // The grid's request number is compared as text with the number read from the
                    // document; on a mismatch the user must confirm, and No ends the import before
                    // anything is written.
                    if (ctrl.ControlPanelController.GetCellValue("nr_wniosku").ToString() != wn.NumerWniosku)
                    {
                        if (Eden.Src.Gui.Dialogs.Messages.ShowMessage("Numery wniosków nie są zgodne. Czy na pewno chcesz dokonać importu?", "Komunikat",
                        MessageBoxButtons.YesNo, Eden.Src.Gui.Constant.MessageType.Information) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // The row id must be a long, or this cast throws and the error handler reports
                    // it.
                    long id = (long)ctrl.ControlPanelController.GetCellValue("id");
                    // Dictionary columns are filled by subselects on kods: a code with no match
                    // sets the column to NULL, and a code that matches several rows makes the
                    // database reject the update.
                    string sql = "UPDATE zallelor_jazdy SET " +
                        "nr_wniosku=:nr_wniosku, " +
                        "rrj=:rrj, " +
                        "oww=:oww, " +
                        "id_zallelor_sljedn=(select id from zallelor_sljedn where kods = :id_zallelor_sljedn), " +
                        "nazwa_poc=:nazwa_poc, " +
                        "char_kurs=:char_kurs, " +
                        "stacja_pocz=:stacja_pocz, " +
                        "stacja_konc=:stacja_konc, " +
                        "term_kurs=:term_kurs, " +
                        "zestawienie=:zestawienie, " +
                        "wn_lok1=(select id from zallelor_slsprz where kods=:lok1), " +
                        "wn_lok2=(select id from zallelor_slsprz where kods=:lok2), " +
                        "wn_masa=:wn_masa, " +
                        "wn_dlugosc=:wn_dlugosc, " +
                        "id_zallelor_slrodzpoc=(select id from zallelor_slrodzpoc where kods = :id_zallelor_slrodzpoc), " +
                        "wn_vmax=:wn_vmax, " +
                        "wn_masa_ham=:wn_masa_ham, " +
                        "wn_nacisk_osi=:wn_nacisk_osi, " +
                        "wn_data=:wn_data, " +
                        "wn_uwagi=:wn_uwagi " +
                        "WHERE id=:id";

                    using (IDbCommand cmd = DbFactory.GetCommand(sql))
                    {
                        cmd.Parameters.Add(DbFactory.GetDataParameter("nr_wniosku", wn.NumerWniosku));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("rrj", wn.RodzajRozkladuJazdy));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("oww", wn.OkresWaznosciWniosku));
                        // Only the text before the first space is used as the unit code, so "ABC
                        // Name" becomes "ABC". A value starting with a space (IndexOf 0) or with
                        // no space is passed whole. A null JednostkaZallelor throws here.
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id_zallelor_sljedn", wn.JednostkaZallelor.IndexOf(" ") > 0 ? wn.JednostkaZallelor.Substring(0, wn.JednostkaZallelor.IndexOf(" ")) : wn.JednostkaZallelor));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("nazwa_poc", wn.NazwaPociagu));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("char_kurs", wn.CharakterKursowania));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("stacja_pocz", wn.StacjaPoczatkowa));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("stacja_konc", wn.StacjaKoncowa));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("term_kurs", wn.TerminyKursowania));
                        // Unlike the unit code, the train kind is passed whole without cutting at
                        // a space.
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id_zallelor_slrodzpoc", wn.RodzajPociagu));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("zestawienie", wn.Zestawienie));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("lok1", wn.Lok1));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("lok2", wn.Lok2));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("wn_masa", wn.Masa));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("wn_dlugosc", wn.Dlugosc));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("wn_vmax", wn.Vmax));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("wn_masa_ham", wn.MasaHamujaca));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("wn_nacisk_osi", wn.NaciskOsi));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("wn_data", wn.Data));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("wn_uwagi", wn.Uwagi));

                        cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));

                        cmd.ExecuteNonQuery();

                    }

                    // All existing points of the request are removed before the new ones are
                    // inserted, so the import replaces the route instead of merging with it.
                    using (IDbCommand cmd = DbFactory.GetCommand("DELETE FROM zallelor_punkty WHERE id_zallelor_jazdy=:id"))
                    {
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
                        cmd.ExecuteNonQuery();
                    }

                    // The insert text is built once and reused with a new command for each point.
                    sql = "INSERT INTO zallelor_punkty" +
                        "(id_zallelor_jazdy, " +
                        "nazwa_punktu, " +
                        "vmax, " +
                        "przyjazd, " +
                        "postoj, " +
                        "kod_postoju, " +
                        "odjazd, " +
                        "id_poj_trakc1, id_poj_trakc2, id_poj_trakc3, " +
                        "masa, " +
                        "dlugosc, " +
                        "uwagi) " +
                        " VALUES (" +
                        ":id_zallelor_jazdy, " +
                        ":nazwa_punktu, " +
                        ":vmax, " +
                        ":przyjazd, " +
                        ":postoj, " +
                        ":kod_postoju, " +
                        ":odjazd, " +
                        ":id_poj_trakc1, :id_poj_trakc2, :id_poj_trakc3, " +
                        ":masa, " +
                        ":dlugosc, " +
                        ":uwagi" +
                        ")";

                    foreach (var item in wn.Punkty)
                    {
                        using (IDbCommand cmd = DbFactory.GetCommand(sql))
                        {
                            string sqlPoj = "select id from zallelor_slsprz where kods=:id_poj_trakc";
                            // Vehicle ids start at 0 and stay 0 unless the lookup returns a long,
                            // so a missing code (null result) or an id of another integer type is
                            // treated as not found.
                            long tr1 = 0, tr2 = 0, tr3 = 0;
                            using (IDbCommand cmdPoj = DbFactory.GetCommand(sqlPoj))
                            {
                                cmdPoj.Parameters.Add(DbFactory.GetDataParameter("id_poj_trakc", item.PojazdTrakcyjny1));
                                object ob = cmdPoj.ExecuteScalar();
                                if (ob is long)
                                    tr1 = (long)ob;
                            }

                            using (IDbCommand cmdPoj = DbFactory.GetCommand(sqlPoj))
                            {
                                cmdPoj.Parameters.Add(DbFactory.GetDataParameter("id_poj_trakc", item.PojazdTrakcyjny2));
                                object ob = cmdPoj.ExecuteScalar();
                                if (ob is long)
                                    tr2 = (long)ob;
                            }

                            using (IDbCommand cmdPoj = DbFactory.GetCommand(sqlPoj))
                            {
                                cmdPoj.Parameters.Add(DbFactory.GetDataParameter("id_poj_trakc", item.PojazdTrakcyjny3));
                                object ob = cmdPoj.ExecuteScalar();
                                if (ob is long)
                                    tr3 = (long)ob;
                            }

                            cmd.Parameters.Add(DbFactory.GetDataParameter("id_zallelor_jazdy", id));

                            cmd.Parameters.Add(DbFactory.GetDataParameter("nazwa_punktu", item.NazwaPunktuRozkladowego));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("vmax", item.PredkoscMax));
                            // Dots in the arrival and departure times become colons, for example
                            // "7.05" becomes "7:05"; the change is also written back to the point
                            // object.
                            if (!string.IsNullOrEmpty(item.CzasPrzyjazdu))
                                item.CzasPrzyjazdu = item.CzasPrzyjazdu.Replace(".", ":");
                            cmd.Parameters.Add(DbFactory.GetDataParameter("przyjazd", item.CzasPrzyjazdu));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("postoj", item.Postoj));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("kod_postoju", item.KodPostoju));
                            if (!string.IsNullOrEmpty(item.CzasOdjazdu))
                                item.CzasOdjazdu = item.CzasOdjazdu.Replace(".", ":");
                            cmd.Parameters.Add(DbFactory.GetDataParameter("odjazd", item.CzasOdjazdu));

                            // An id of 0 is stored as NULL, so an unmatched or empty vehicle code
                            // leaves the column empty rather than pointing at id 0.
                            if (tr1 > 0)
                                cmd.Parameters.Add(DbFactory.GetDataParameter("id_poj_trakc1", tr1));
                            else
                                cmd.Parameters.Add(DbFactory.GetDataParameter("id_poj_trakc1", DBNull.Value));

                            if (tr2 > 0)
                                cmd.Parameters.Add(DbFactory.GetDataParameter("id_poj_trakc2", tr2));
                            else
                                cmd.Parameters.Add(DbFactory.GetDataParameter("id_poj_trakc2", DBNull.Value));

                            if (tr3 > 0)
                                cmd.Parameters.Add(DbFactory.GetDataParameter("id_poj_trakc3", tr3));
                            else
                                cmd.Parameters.Add(DbFactory.GetDataParameter("id_poj_trakc3", DBNull.Value));

                            cmd.Parameters.Add(DbFactory.GetDataParameter("masa", item.MasaBrutto));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("dlugosc", item.DlugoscPociagu));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("uwagi", item.Uwagi));

                            cmd.ExecuteNonQuery();
                        }

                    }

                    // The edited row is re-read and the first child panel reloaded so the new
                    // route points appear; if there is no child panel, indexing throws and the
                    // error handler reports it after the data is already written.
                    ctrl.ControlPanelController.RefreshRecord(id);
                    ctrl.SpecChildPanel[0].ControlPanelController.ReloadData(true, true, false);

                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    Eden.Src.Gui.Dialogs.Messages.ShowMessage("Import został zakończony pomyślnie", "Komunikat",
                        MessageBoxButtons.OK, MessageType.Information);
                }



            }
            catch (Exception ex)
            {
                // The final error message includes the exception raised at whatever step failed.
                Eden.Src.Gui.Dialogs.Messages.ShowError("Nastąpił błąd podczas wczytywania wniosku", ex, true);
            }
        }

        /// <summary>
        /// Opens the add-user dialog only when iksys.users marks the current database session user
        /// as allowed to add users.
        /// </summary>
        public static void AddNewUser(object sender, string par)
        {
            try
            {
                using (IDbCommand cmd = DbFactory.GetCommand("select can_add_users from iksys.users  where user_name = session_user"))
                {
                    object o = cmd.ExecuteScalar();
                    // No row (null), a NULL value or false all deny; a non-boolean value makes the
                    // cast throw, which the catch reports as an error.
                    if (o == null || o == DBNull.Value || (bool)o == false)
                    {
                        Eden.Src.Gui.Dialogs.Messages.ShowMessage("Nie posiadasz odpowiednich uprawnień aby dodać nowego użytkownika", "Komunikat", MessageBoxButtons.OK, Eden.Src.Gui.Constant.MessageType.Information);
                        return;
                    }

                    // The dialog is modal and disposed when closed through the using block.
                    using (Eden.Src.Gui.Controls.AddNewUser addNewUser = new Eden.Src.Gui.Controls.AddNewUser())
                    {
                        addNewUser.ShowDialog();
                    }
                }
            }
            catch(Exception ex)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowError("Dodanie nowego użytkownika nie mogło zostać zakończone", ex, true);
            }
            
        }

        /// <summary>
        /// This and the next three handlers pass only the sender to DeklaracjeHelper and ignore
        /// par.
        /// </summary>
        public static void AddXsd(object sender, string par)
        {
            Eden.Src.AlgorEngine.DeklaracjeHelper.AddXsd(sender);   
        }

        public static void AddPdf(object sender, string par)
        {
            Eden.Src.AlgorEngine.DeklaracjeHelper.AddPdf(sender);
        }

        public static void ShowXsd(object sender, string par)
        {
            Eden.Src.AlgorEngine.DeklaracjeHelper.ShowXsd(sender);
        }

        public static void ShowPdf(object sender, string par)
        {
            Eden.Src.AlgorEngine.DeklaracjeHelper.ShowPdf(sender);
        }

        /// <summary>
        /// The declaration and its UPO receipt share one helper method; the boolean picks the UPO
        /// (true) or the declaration itself (false).
        /// </summary>
        public static void OpenEdeklaracja(object sender, string par)
        {
            Eden.Src.AlgorEngine.DeklaracjeHelper.OpenEdeklaracja(sender, false);
		}
		/// <summary>
		/// Printing uses the same flag as opening: false prints the declaration, true (in PrintUpo)
		/// prints the UPO.
		/// </summary>
		public static void PrintEdeklaracja(object sender, string par)
		{
			Eden.Src.AlgorEngine.DeklaracjeHelper.PrintEdeklaracja(sender, false);
		}

		public static void OpenUpo(object sender, string par)
        {
            Eden.Src.AlgorEngine.DeklaracjeHelper.OpenEdeklaracja(sender, true);
        }
        public static void PrintUpo(object sender, string par)
        {
            Eden.Src.AlgorEngine.DeklaracjeHelper.PrintEdeklaracja(sender, true);
        }

        /// <summary>
        /// Forwards the export to DeklaracjeHelper with the sender only; par is not used.
        /// </summary>
        public static void EdeklaracjeXlsExp(object sender, string par)
        {
            Eden.Src.AlgorEngine.DeklaracjeHelper.EdeklaracjeXlsExp(sender);

        }

        /// <summary>
        /// Static, so its value is shared by every caller in the process.
        /// </summary>
        public static bool IsLogOut { get; set; }
    }
}

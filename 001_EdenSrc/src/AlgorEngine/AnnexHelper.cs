/*
 * Attaches files to database records and shows, prints, edits and removes them again, driven by a
 * control panel and by standard file and folder dialogs. A file chosen by FindFileAnnex or scanned
 * to PDF by MakeScanAnnex is held in the static pathfilename or filenamePdf field. SaveFileAnnex
 * later reads those fields, inserts or updates a file_annex row, and links it to the current table
 * row through file_annex_spec. ViewFileAnnex, ShowFileAnnex, PrintFileAnnex and EditFileAnnex
 * fetch the stored dane bytes by id, or use the file at the recorded path. DeleteFileAnnex removes
 * one link and then the file_annex row once no link is left. Because the fields are static, every
 * panel shares one pending file, so a selection or scan is saved before another one replaces it.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using Eden.Src.Sql;
using Eden.Src.Gui.Folder;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Utils;
using Syncfusion.Windows.Forms.PdfViewer;
using Eden.Src.Gui.Controls;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Holds no instance state; the static fields below are shared by every caller, and the methods
    /// show modal dialogs, so they belong on the UI thread.
    /// </summary>
    public static class AnnexHelper
    {
        #region Private_Fields

        /// <summary>
        /// Blank label written to the "BMAE26FILE" tool-strip item whenever the current file is
        /// reset; once a file is picked or scanned it is replaced by "Plik &lt; name &gt;" with the
        /// real file name.
        /// </summary>
        private const string Plik = "Plik <            >";

        /// <summary>
        /// Image set by ShowFileAnnex and PrintFileAnnex just before printing and drawn by
        /// PrintDocPrintPage; it stays referenced until the next print replaces it.
        /// </summary>
        private static Image image;

        /// <summary>
        /// Full path of the file waiting to be saved. FindFileAnnex sets it from the open dialog,
        /// ViewFileAnnex and ShowFileAnnex set it to the path recorded for the selected row, and
        /// SaveFileAnnex reads it and clears it after a scan.
        /// </summary>
        private static string pathfilename = string.Empty;

        /// <summary>
        /// Path of the PDF produced by the last panel scan; it is non-empty only between that scan
        /// and the save that follows, and SaveFileAnnex uses it when pathfilename is empty.
        /// </summary>
        private static string filenamePdf = string.Empty;

        #endregion Private_Fields

        #region Public_Methods

        /// <summary>
        /// Lets the user pick any file and makes it the pending annex; nothing is stored yet, since
        /// the save happens later in SaveFileAnnex, which reads pathfilename.
        /// </summary>
        public static void FindFileAnnex(MyControlPanel controlPanel)
        {

            // The label, name and read-only flag are reset first, so a cancelled dialog leaves the
            // panel showing no file rather than the previous one.
            ControlPanelHelper.SetToolStripValue(controlPanel, "BMAE26FILE", Plik);
            ControlPanelHelper.SetToolStripValue(controlPanel, "GETANNEX_nazwa2", "");
            ControlPanelHelper.SetToolStripValue(controlPanel, "GETANNEX_readonly2", false);

            // Cleared before the dialog so that cancelling also drops an earlier choice;
            // SaveFileAnnex then reports that no file was chosen unless a scan PDF is pending.
            pathfilename = string.Empty;
            var openFileDialog = new System.Windows.Forms.OpenFileDialog { Filter = "Pliki|*.*", Title = "Wybierz plik - załącznik." };

            var result = openFileDialog.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                pathfilename = openFileDialog.FileName;
                // TextEdit also stores the chosen path on the picture box under "mypathvar".
                controlPanel.PictureBox.TextEdit("mypathvar", pathfilename);

                ControlPanelHelper.SetToolStripValue(controlPanel, "BMAE26FILE", "Plik < " + Path.GetFileName(pathfilename) + " >");
                // Extension without the dot, e.g. "C:\x\photo.jpg" gives "jpg"; a file with no
                // extension gives "".
                string ext = (Path.GetExtension(pathfilename) ?? string.Empty).TrimStart('.');

                // Upper-cased substring tests, so "jpg" and "JPG" both match, and so does any
                // extension containing one of these names, e.g. "PNGX"; only these formats get a
                // preview.
                if (ext.ToUpper().Contains("PNG") || ext.ToUpper().Contains("JPG")
                    || ext.ToUpper().Contains("JPEG") || ext.ToUpper().Contains("BMP")
                    || ext.ToUpper().Contains("EMF") || ext.ToUpper().Contains("ICO"))
                {
                    // Image.FromFile keeps the file open for as long as the image lives, so the
                    // chosen file stays locked while it is previewed.
                    controlPanel.PictureBox.Image = Image.FromFile(pathfilename);
                    controlPanel.PictureBox.SizeMode = PictureBoxSizeMode.Zoom;

                }
                else
                {
                    // Other file types are still accepted for saving; they simply get no preview.
                    controlPanel.PictureBox.Image = null;
                }
            }
        }

        /// <summary>
        /// Scans straight into a PDF inside directory without storing anything in the database. If
        /// directory does not exist, the user picks a folder instead, and cancelling that dialog
        /// ends the method.
        /// </summary>
        public static void MakeScanAnnex(string directory)
        {
            if (!Directory.Exists(directory))
            {
                var fd = new FolderBrowserDialog();
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    directory = fd.SelectedPath;
                }
                else
                {
                    return;
                }
            }
            // Stops when the scanner cannot be initialised; this runs before the name prompt, so
            // no name is requested without a working scanner.
            if (!Scanner.InitScan()) return;

            string TextOut = DialogHelper.MyInputBoxT(null, "TextBox", "Podaj nazwe pliku", "");
            // The input box's "Cancel" result ends quietly, while an empty name is reported as a
            // bad file name.
            if (TextOut == "Cancel") return;
          
            if (TextOut == "")
            {
                Messages.ShowMessage("Zła nazwa pliku", "Anex", MessageBoxButtons.OK, 0);
                return;
            }
            // The handlers below run from most to least specific: a NullReferenceException is
            // reported as an interrupted scan, a COMException as no scanner found, and anything
            // else as an unfinished scan; each only shows a message.
            try
            {
                var fileName = Path.Combine(directory, TextOut);
                // Whatever extension the user typed is replaced, e.g. "skan.jpg" becomes
                // "skan.pdf"; a name without an extension gets ".pdf" appended.
                fileName = Path.ChangeExtension(fileName, ".pdf");

                // An existing PDF is deleted only after the user answers Yes; No keeps the file
                // and skips the scan.
                if (File.Exists(fileName))
                {
                    if (Messages.ShowMessage("Plik pdf istnieje " + " ->>> " + fileName + " <<<- " + " kasować ?","Komunikat", MessageBoxButtons.YesNo, 0) == System.Windows.Forms.DialogResult.Yes) File.Delete(fileName);
                    else return;
                }
                Scanner.StartScan(fileName);

            }
            catch (NullReferenceException ex)
            {
                Messages.ShowError("Skanowanie zostało przerwane" + "\n\n" + ex.Message, "Komunikat");
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                Messages.ShowError("W systemie nie odnaleziono skanerów" + "\n\n" + ex.Message, "Komunikat");
            }
            catch (Exception ex)
            {
                Messages.ShowError("Skanowanie nie mogło zostać ukończone" + "\n\n" + ex.Message, "Komunikat");
            }
            finally
            {
                // Restores the cursor on every exit path from the try, including after an error
                // message.
                Cursor.Current = Cursors.Default;
            }
        
        }

        /// <summary>
        /// Scans into a PDF named by the user in the folder that FolderController reports for this
        /// panel. On GETANNEX panels it then saves the PDF as an annex through SaveFileAnnex, and
        /// it always reloads the panel's data afterwards unless the scan returned false.
        /// </summary>
        public static void MakeScanAnnex(MyControlPanel controlPanel)
        {
              // A failed scanner initialisation leaves the panel untouched, because it returns
              // before the label is reset.
              if(!Scanner.InitScan()) return;
          
            ControlPanelHelper.SetToolStripValue(controlPanel, "BMAE26FILE", Plik);
            ControlPanelHelper.SetToolStripValue(controlPanel, "GETANNEX_readonly2", false);

            // The path and name come from the controller and may be empty, in which case
            // FilePathInput asks for a folder and offers an empty name.
            var folder = new FolderController(controlPanel, true);
            string path = folder.GetPath(false);
            string name = folder.GetName(false);

            // FilePathInput returns a ".JPEG" path, e.g. "D:\arch\faktura.JPEG"; only its PDF
            // sibling "D:\arch\faktura.pdf" is actually written, and the JPEG path is deleted
            // before and after the scan.
            string saveFilePath = FilePathInput(path, name, "JPEG");
            // Cleared before the early return, so a cancelled name prompt cannot leave an older
            // scan pending for SaveFileAnnex.
            filenamePdf = "";
            if (string.IsNullOrEmpty(saveFilePath))
                return;

            if (File.Exists(Path.ChangeExtension(saveFilePath, "pdf")))
            {
                if (Messages.ShowMessage("Plik pdf istnieje " + " ->>> " + Path.ChangeExtension(saveFilePath, "pdf") + " <<<- " + " kasować ?", "Komunikat", MessageBoxButtons.YesNo, 0) == System.Windows.Forms.DialogResult.Yes) File.Delete(Path.ChangeExtension(saveFilePath, "pdf"));
                else return;
            }
            // Removes any file already at the JPEG path; the scan writes only the PDF.
            if (File.Exists(saveFilePath)) File.Delete(saveFilePath);

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // SaveFileAnnex later falls back to this path, because pathfilename is emptied
                // below.
                filenamePdf = Path.ChangeExtension(saveFilePath, "PDF");
                
                // A false result from StartScan means no PDF, so the method returns before the
                // save and reload; the cursor is reset here because this try has no finally block.
                if (Scanner.StartScan(filenamePdf))
                {
                    ControlPanelHelper.SetToolStripValue(controlPanel, "BMAE26FILE", "Plik < " + Path.GetFileName(filenamePdf) + " >");
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }

                Cursor.Current = Cursors.Default;

            }
            catch (NullReferenceException ex)
            {
                // Unlike a false result, an exception only shows a message and then falls through
                // to the save below, where SaveFileAnnex reports a missing file if no PDF was
                // written.
                Messages.ShowError("Skanowanie zostało przerwane" + "\n\n" + ex.Message, "Komunikat");
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                Messages.ShowError("W systemie nie odnaleziono skanerów" + "\n\n" + ex.Message, "Komunikat");
            }
            catch (Exception ex)
            {
                Messages.ShowError("Skanowanie nie mogło zostać ukończone" + "\n\n" + ex.Message, "Komunikat");
            }
            Cursor.Current = Cursors.Default;
            if (File.Exists(saveFilePath)) File.Delete(saveFilePath);

            // Emptied so that SaveFileAnnex takes filenamePdf rather than a file picked earlier
            // with FindFileAnnex.
            pathfilename = "";
            // The annex name typed into the panel's "GETANNEX_nazwa2" item becomes the nazwa of
            // the saved row.
            string nazwa2 = ControlPanelHelper.GetToolStripValue(controlPanel, "GETANNEX", "GETANNEX_nazwa2");

            // Only panels whose name contains "GETANNEX" save the scan, and they pass readOnly2 as
            // true, so a newly created row is stored read-only.
            if(controlPanel.Name.Contains("GETANNEX")) SaveFileAnnex(controlPanel, nazwa2, true);
            // Cleared after the save so that later calls to SaveFileAnnex do not reuse this scan.
            filenamePdf = "";
            // ReloadData with these flags refreshes the panel so that a new row shows up.
            controlPanel.ControlPanelController.ReloadData(true, true,false);
        }

        /// <summary>
        /// Builds the full path for a new file. It asks for a folder when folder is empty, creates
        /// the folder when it is missing, then asks for a file name and forces the given extension.
        /// It returns "" whenever the user cancels or the folder cannot be used.
        /// </summary>
        public static string FilePathInput(string folder, string file, string extension)
        {
            if (string.IsNullOrEmpty(folder))
            {
                try
                {
                    // The dialog starts at the root of the C: drive.
                    var fbd = new System.Windows.Forms.FolderBrowserDialog {SelectedPath = @"C:\"};
                    var resultFolder = fbd.ShowDialog();
                    if (resultFolder == System.Windows.Forms.DialogResult.OK)
                    {
                        folder = fbd.SelectedPath;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                catch (Exception e)
                {
                    // A dialog error is only reported; folder stays empty, so the next check
                    // returns "".
                    Messages.ShowMessage("Wystapił błąd " + e.Message, "Komunikat", MessageBoxButtons.OK, 0);
                }
            }
            if (string.IsNullOrEmpty(folder))
            {
                return string.Empty;
            }
            if (!Directory.Exists(folder))
            {
                try
                {
                    // CreateDirectory also creates all missing parent folders; an invalid or
                    // inaccessible path lands in the catch and returns "".
                    Directory.CreateDirectory(folder);
                }
                catch (Exception)
                {
                    Messages.ShowMessage("Deklarowana ścieżka jest błędna : " + folder, "Komunikat",  MessageBoxButtons.OK, 0);
                    return string.Empty;
                }
            }

            // The proposed name file is offered as the default text of the input box.
            file = DialogHelper.MyInputBoxT(null, "TextBox", "Podaj nazwe pliku", file,"");
            if (file == "Cancel") file = "";
            if (string.IsNullOrEmpty(file))
            {
                return string.Empty;
            }
            // Example: folder "D:\arch", file "faktura.v1" and extension "JPEG" give
            // "faktura.JPEG", because only the last extension is replaced, and the result is
            // "D:\arch\faktura.JPEG".
            file = Path.ChangeExtension(file, extension);

            return Path.Combine(folder, file);
        }

        /// <summary>
        /// Stores the pending file (pathfilename, or filenamePdf from a scan) in file_annex and
        /// links it to the current form row through file_annex_spec. An existing file_annex row is
        /// reused when one matches the file's name, extension and creation time, so attaching the
        /// same file to a second record adds only a link.
        /// </summary>
        public static void SaveFileAnnex(MyControlPanel controlPanel, string nazwa2, bool readOnly2)
        {
 
            ControlPanelHelper.SetToolStripValue(controlPanel, "BMAE26FILE", Plik);

            // pathfilename takes priority over a pending scan; with neither set there is nothing
            // to save.
            if (string.IsNullOrEmpty(pathfilename))
            {
                if (!string.IsNullOrEmpty(filenamePdf)) pathfilename = filenamePdf;
                else
                {
                    Messages.ShowMessage("Plik  " + pathfilename + "  nie został wybrany." , "Komunikat", MessageBoxButtons.OK, 0);
                    return;
                }
            }
                
            // Stops when the file was moved or deleted after being chosen.
            if (!File.Exists(pathfilename))
            {
                Messages.ShowMessage("Plik  " + pathfilename + "  nie został znaleziony na dysku.", "Komunikat", MessageBoxButtons.OK, 0);
                return;
            }

            var path = Path.GetDirectoryName(pathfilename);
            var filename = Path.GetFileNameWithoutExtension(pathfilename);
            // For example, "C:\x\Umowa.pdf" gives path "C:\x", filename "Umowa" and extension
            // "PDF"; the upper-cased extension is what gets stored and matched.
            var extension = (Path.GetExtension(pathfilename) ?? string.Empty).TrimStart('.').ToUpper();

            bool CzyDane = false;

            // The modification time goes to filedate and the creation time to data_create. Because
            // data_create is part of the lookup key below, a copy of the same file with a new
            // creation time gets a new row.
            DateTime dlm = File.GetLastWriteTime(pathfilename);
            DateTime dlc = File.GetCreationTime(pathfilename);

            // long.Parse throws if the form's master id is not numeric, so the form needs a
            // current record before saving.
            var nameTable = controlPanel.MyForm.ReadView(":name_table").ToString();
            var masterId = long.Parse(controlPanel.MyForm.ReadView(":master_id").ToString());

            long useId = 0;
            bool FileAnnexAppDbPath = false;
            bool FileAnnexKeepDbPath = true;
            // Besides the user id, columns 5 and 6 test the form's table name against the
            // ANNEXBAZA and ANNEXPATCH parameters, read through iksys.parametry, using
            // PostgreSQL's ~ regex operator.
            using (var comm = DbFactory.GetCommand("SELECT id,real_name,osoba,path_spooler,drugie_haslo, :tabela ~ (coalesce('^'||iksys.parametry('ANNEXBAZA'::text)||'$','')), :tabela ~ (coalesce('^'||iksys.parametry('ANNEXPATCH'::text)||'$','xyz')) FROM iksys.users WHERE user_name=:user_name"))
            {
                comm.Parameters.Add(DbFactory.GetDataParameter("user_name", UserDataProvider.UserLogin));
                comm.Parameters.Add(DbFactory.GetDataParameter("tabela", nameTable));
                
                try
                {
                    using (var reader = comm.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            Int64.TryParse(reader[0].ToString(), out useId);
                            // Boolean.TryParse sets its out value to false when parsing fails, so
                            // a NULL column overrides the defaults set above.
                            Boolean.TryParse(reader[5].ToString(), out FileAnnexAppDbPath);
                            Boolean.TryParse(reader[6].ToString(), out FileAnnexKeepDbPath);
                        }
                        else
                        {
                            // A login missing from iksys.users closes the main form and aborts the
                            // save.
                            Messages.ShowMessage("Brak użytkownika " + UserDataProvider.UserLogin + "   w tabeli użytkowników USERS", "Komunikat", MessageBoxButtons.OK, 0);
                            Program.MainForm.Close();
                            return;
                        }
                        
                    }
                }
                catch (Exception ex)
                {
                    // On a query error the defaults stay in place: FileAnnexAppDbPath is false and
                    // FileAnnexKeepDbPath is true, which means no bytes are stored.
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.moduly");
                }
            }

            // CzyDane ends false only when column 5 is true and column 6 is false. For example,
            // True/False stores the bytes, while True/True or False/anything stores the path alone
            // and leaves dane NULL.
            CzyDane = true;
            if (FileAnnexAppDbPath==true)   CzyDane = false;
            if (FileAnnexKeepDbPath==true)  CzyDane = true;
            
            byte[] Dane = null;
            if (!CzyDane)
            {
                // Reads the whole file into memory; its length is cast to int, so it must fit in
                // an int.
                BinaryReader fileReader1 = new BinaryReader(new FileStream(pathfilename, FileMode.Open, FileAccess.Read));

                long numBytes = new FileInfo(pathfilename).Length;
                Dane = fileReader1.ReadBytes((int)numBytes);
                fileReader1.Close();
            }

            var nazwa = "";
            bool readonly_ = false;
            DateTime filedate_ = DateTime.MinValue;
            long ID = 0;

            // The lookup ignores path, so a file with the same name, extension and creation time
            // in another folder matches the existing row.
            using (var comm = DbFactory.GetCommand("SELECT id,nazwa,coalesce(readonly,false) as readonly, filedate FROM file_annex WHERE data_create=:data_create and filename=:filename and extension=:extension"))
            {
                comm.Parameters.Add(DbFactory.GetDataParameter("filename", filename));
                comm.Parameters.Add(DbFactory.GetDataParameter("extension", extension));
                comm.Parameters.Add(DbFactory.GetDataParameter("data_create", dlc));
                
                try
                {
                    using (var reader = comm.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            Int64.TryParse(reader[0].ToString(), out ID);
                            nazwa = reader[1].ToString();
                            Boolean.TryParse(reader[2].ToString(), out readonly_);
                            DateTime.TryParse(reader[3].ToString(), out filedate_);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu file_annex");
                }
            }

            // An ID still at 0 means no match, so a new id is taken from file_annex_id_seq before
            // the insert. If the sequence read fails, ID stays 0 and the insert runs with that
            // value.
            if (ID == 0)
            { 
                using (var comm = DbFactory.GetCommand("SELECT nextval('file_annex_id_seq')"))
                {
                    try
                    {
                        using (var reader = comm.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                Int64.TryParse(reader[0].ToString(), out ID);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy czytaniu file_annex_id_seq.");
                    }
                    finally
                    {
                       comm.Parameters.Clear();
                    }
                    
                }

                // path, filename and extension are written even when dane is filled too;
                // ShowFileAnnex opens the file at that path when dane is NULL.
                using (var comm = DbFactory.GetCommand(
                    @" insert into file_annex (  id,  data,  id_users,  path,  filename,  extension,  data_create,  readonly,  filedate,  nazwa,  uwagi,  dane ) 
                                                          values( :id, :data, :id_users, :path, :filename, :extension, :data_create, :readonly, :filedate, :nazwa, :uwagi, :dane ) "))
                {
                    comm.Parameters.Add(DbFactory.GetDataParameter("id", ID));
                    comm.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));
                    comm.Parameters.Add(DbFactory.GetDataParameter("id_users", useId));
                    comm.Parameters.Add(DbFactory.GetDataParameter("path", path));
                    comm.Parameters.Add(DbFactory.GetDataParameter("filename", filename));
                    comm.Parameters.Add(DbFactory.GetDataParameter("extension", extension));
                    comm.Parameters.Add(DbFactory.GetDataParameter("data_create", dlc));
                    // readOnly2 is stored as given; once a row is read-only, the update branch
                    // below leaves it unchanged.
                    comm.Parameters.Add(DbFactory.GetDataParameter("readonly", readOnly2));
                    comm.Parameters.Add(DbFactory.GetDataParameter("filedate", dlm));
                    comm.Parameters.Add(DbFactory.GetDataParameter("nazwa", nazwa2));
                    comm.Parameters.Add(DbFactory.GetDataParameter("uwagi", DBNull.Value));
                    comm.Parameters.Add(DbFactory.GetDataParameter("dane", Dane));

               
                    try
                    {
                        comm.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy dodawaniu rekordu file_annex.");
                    }
                    finally
                    {
                        comm.Parameters.Clear();
                    }
                }
            }
            else
            {
                // Read-only rows are never overwritten here; for them, only the link below is
                // added.
                if (readonly_==false)
                {
                    // Example: stored nazwa "Umowa" with filedate equal to dlm, plus nazwa2
                    // "Umowa" and readOnly2 false, writes nothing. A changed name, a different
                    // modification time or readOnly2 true rewrites the row, including dane, which
                    // becomes NULL when CzyDane is true.
                    if (nazwa2 != nazwa || dlm != filedate_ || readOnly2)
                    {
                        using (var comm = DbFactory.GetCommand(
                         @" update file_annex set data=:data, id_users=:id_users, filedate=:filedate, nazwa=:nazwa, readonly=:readonly, dane=:dane where id=:id"))
                        {
                            comm.Parameters.Add(DbFactory.GetDataParameter("id", ID));
                            comm.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));
                            comm.Parameters.Add(DbFactory.GetDataParameter("id_users", useId));
                            comm.Parameters.Add(DbFactory.GetDataParameter("filedate", dlm));
                            comm.Parameters.Add(DbFactory.GetDataParameter("nazwa", nazwa2));
                            comm.Parameters.Add(DbFactory.GetDataParameter("readonly", readOnly2));
                            comm.Parameters.Add(DbFactory.GetDataParameter("dane", Dane));

                            try
                            {
                                comm.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                Messages.ShowError(ex.Message, "Błąd przy nadpisywaniu rekordu file_annex.");
                            }
                            finally
                            {
                                comm.Parameters.Clear();
                            }
                        }
                    }
                }
            }
            // Every save that gets this far makes sure a file_annex_spec row links ID to the
            // form's table name and master id. An existing link is left as it is, so saving twice
            // does not duplicate it.
            long ID2 = 0;
            using (var comm = DbFactory.GetCommand("SELECT id FROM file_annex_spec WHERE id_file_annex=:id_file_annex and name_table=:name_table and id_table=:id_table "))
            {
                comm.Parameters.Add(DbFactory.GetDataParameter("id_file_annex", ID));
                comm.Parameters.Add(DbFactory.GetDataParameter("name_table", nameTable));
                comm.Parameters.Add(DbFactory.GetDataParameter("id_table", masterId));
                try
                {
                    using (var reader = comm.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            Int64.TryParse(reader[0].ToString(), out ID2);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu file_annex_spec");
                }
            }

            if (ID2 == 0)
            {
                // Same sequence step as above: a fresh id from file_annex_spec_id_seq, which stays
                // 0 if the read fails.
                using (var comm = DbFactory.GetCommand("SELECT nextval('file_annex_spec_id_seq')"))
                {
                    try
                    {
                        using (var reader = comm.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                Int64.TryParse(reader[0].ToString(), out ID2);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy czytaniu file_annex_spec_id_seq.");
                    }
                    finally
                    {
                        comm.Parameters.Clear();
                    }
                    
                }

                using (var comm = DbFactory.GetCommand(
                @" insert into file_annex_spec (  id,  id_file_annex,  name_table,  id_table )
                                                               values( :id, :id_file_annex, :name_table, :id_table ) "))
                {
                    comm.Parameters.Add(DbFactory.GetDataParameter("id", ID2));
                    comm.Parameters.Add(DbFactory.GetDataParameter("id_file_annex", ID));
                    comm.Parameters.Add(DbFactory.GetDataParameter("name_table", nameTable));
                    comm.Parameters.Add(DbFactory.GetDataParameter("id_table", masterId));

                    try
                    {
                        comm.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy dodawaniu rekordu file_annex_spec.");
                    }
                    finally
                    {
                        comm.Parameters.Clear();
                    }
                }
            }
           
            // After a scan save pathfilename is cleared, so a later save does not pick up the
            // scanned PDF through pathfilename.
            if (!string.IsNullOrEmpty(filenamePdf))  pathfilename = string.Empty;

        }

        /// <summary>
        /// Shows a preview of the selected annex row in the panel's picture box and copies its name
        /// and read-only flag into the panel's tool-strip items. A PDF found on disk is rendered
        /// from the file; images, and PDFs not on disk, are rendered from the dane bytes in
        /// file_annex.
        /// </summary>
        public static void ViewFileAnnex(MyControlPanel controlPanel,long idFileAnnex)
        {
            ControlPanelHelper.SetToolStripValue(controlPanel, "BMAE26FILE", Plik);
             controlPanel.PictureBox.Image = null;

            // GetCellValue has to return non-null for "nazwa", "readonly" and "extension", because
            // ToString is called on each.
            var nazwa2 = controlPanel.ControlPanelController.GetCellValue("nazwa").ToString();
            var readOnly2_ = controlPanel.ControlPanelController.GetCellValue("readonly").ToString();
            Boolean readOnly2 = false;
            // A value that does not parse as a boolean gives false.
            Boolean.TryParse(readOnly2_, out readOnly2);
            ControlPanelHelper.SetToolStripValue(controlPanel, "GETANNEX_nazwa2", nazwa2);
            ControlPanelHelper.SetToolStripValue(controlPanel, "GETANNEX_readonly2", readOnly2);
            
            var path = controlPanel.ControlPanelController.GetCellValue("path");
            var filename = controlPanel.ControlPanelController.GetCellValue("filename");
            var extension = controlPanel.ControlPanelController.GetCellValue("extension").ToString().ToUpper();
            Boolean Enjines = false;

            if (path != null && filename != null && extension == "PDF")
            {
                // Rebuilds the disk path, e.g. path "C:\x", filename "Umowa" and extension "PDF"
                // give "C:\x\Umowa.PDF"; the result is also left in pathfilename, which
                // SaveFileAnnex reads.
                pathfilename = Path.ChangeExtension(Path.Combine(path.ToString(), filename.ToString()), extension);

                if (File.Exists(pathfilename))
                {
                    using (PdfViewerControl pdfViewerControl1 = new PdfViewerControl())
                    {
                        pdfViewerControl1.Load(pathfilename);
                        // Only the first page (index 0) is exported as the preview image.
                        controlPanel.PictureBox.Image = (Image)pdfViewerControl1.ExportAsImage(0);
                        controlPanel.PictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                        pdfViewerControl1.Unload();
                    }
                    return;
                }
            }

            Enjines = false;
            // Images go to Image.FromStream and PDFs fall through to the PDF viewer; any other
            // type clears the preview and returns without a database query.
            if (extension.Contains("PNG") || extension.Contains("JPG") || extension.Contains("JPEG") || extension.Contains("BMP") || extension.Contains("EMF") || extension.Contains("ICO"))
            {
                Enjines = true;
            }
            else if (!extension.Contains("PDF"))
            {
                controlPanel.PictureBox.Image = null;
                return;
            }


            using (var comm = DbFactory.GetCommand(
                           " select dane from file_annex where id=:id_file_annex "))
                {
                    comm.Parameters.Add(DbFactory.GetDataParameter("id_file_annex", idFileAnnex));

                    // The as byte[] cast yields null for a missing row or a NULL dane, which
                    // leaves the preview empty.
                    byte[] dane = comm.ExecuteScalar() as byte[];

                    if (dane != null)
                    {
                        // The bytes are copied into a MemoryStream through a BufferedStream; Flush
                        // pushes them into ms, and rewinding to 0 lets the reader start at the
                        // first byte. The stream is not disposed, and a GDI+ image created from a
                        // stream needs that stream for its whole lifetime.
                        var ms = new MemoryStream();
                        var bw = new BinaryWriter(new BufferedStream(ms));
                        bw.Write(dane);
                        bw.Flush();
                        ms.Position = 0;

                        if (Enjines)
                        {
                            controlPanel.PictureBox.Image = Image.FromStream(ms);
                            controlPanel.PictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                        }
                        else
                        {
                            using (PdfViewerControl pdfViewerControl1 = new PdfViewerControl())
                            {
                                // Loading from the stream covers PDFs whose file is no longer at
                                // the recorded path.
                                pdfViewerControl1.Load(ms);
                                controlPanel.PictureBox.Image = (Image)pdfViewerControl1.ExportAsImage(0);
                                controlPanel.PictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                                pdfViewerControl1.Unload();
                            }
                        }
                    }
                }



        }

        /// <summary>
        /// Writes the dane bytes of the annex linked to name_table with the given file name and
        /// extension to fullPath_W, replacing any file already there. Nothing is written when no
        /// row matches or dane is NULL, and the method always returns null.
        /// </summary>
        public static System.Diagnostics.Process OpenFileAnnex(string name_table, string _filename,string _extension, string fullPath_W)
        {
            using (var comm = DbFactory.GetCommand(
                           " SELECT an.dane " +
                           " FROM file_annex an " +
                           " LEFT JOIN file_annex_spec sp ON sp.id_file_annex = an.id " +
                           " WHERE sp.name_table = :name_table AND an.filename=:filename AND upper(an.extension)=upper(:extension)"))
            {
                comm.Parameters.Add(DbFactory.GetDataParameter("name_table", name_table));
                comm.Parameters.Add(DbFactory.GetDataParameter("filename", _filename));
                // The extension is compared upper-cased on both sides, so "pdf" finds a row stored
                // as "PDF", while the file name must match exactly; if several rows match,
                // ExecuteScalar takes the first.
                comm.Parameters.Add(DbFactory.GetDataParameter("extension", _extension));
                byte[] dane = comm.ExecuteScalar() as byte[];


                if (dane != null)
                {
                    var ms = new MemoryStream();
                    var bw = new BinaryWriter(new BufferedStream(ms));
                    bw.Write(dane);
                    bw.Flush();
                    ms.Position = 0;


                    // Any file already at fullPath_W is removed and replaced by the stored bytes.
                    if (File.Exists(fullPath_W)) File.Delete(fullPath_W);
                    File.WriteAllBytes(fullPath_W, dane);
                }

            }
            return null;
        }

        /// <summary>
        /// Opens the selected annex for the user. An image stored in dane goes to a print preview,
        /// other stored bytes are written to a temp file and opened with the program registered for
        /// the extension, and only when no bytes are found does it open the file at the recorded
        /// path. Each external program is waited for, so the call blocks until that program is
        /// closed.
        /// </summary>
        public static void ShowFileAnnex(MyControlPanel controlPanel,long idFileAnnex)
        {
            var path = controlPanel.ControlPanelController.GetCellValue("path");
            var filename = controlPanel.ControlPanelController.GetCellValue("filename");
            var extension = controlPanel.ControlPanelController.GetCellValue("extension").ToString().ToUpper();
            // Same substring test as in ViewFileAnnex, applied to the upper-cased extension.
            Boolean Enjines = extension.Contains("PNG") || extension.Contains("JPG") || extension.Contains("JPEG")|| extension.Contains("BMP")|| extension.Contains("EMF")|| extension.Contains("ICO");

            using (var comm = DbFactory.GetCommand(
                           " select dane from file_annex where id=:id_file_annex "))
                {
                    comm.Parameters.Add(DbFactory.GetDataParameter("id_file_annex", idFileAnnex));

                    byte[] dane = comm.ExecuteScalar() as byte[];

                    if (dane != null)
                    {
                       
                        var ms = new MemoryStream();
                        var bw = new BinaryWriter(new BufferedStream(ms));
                        bw.Write(dane);
                        bw.Flush();
                        ms.Position = 0;
                    
                        if (Enjines)
                        {
                            // Stored in the static image field because PrintDocPrintPage reads it
                            // from there.
                            image = Image.FromStream(ms);
                            var pDoc = new PrintDocument();
                            pDoc.PrintPage += PrintDocPrintPage;
                            System.Windows.Forms.PrintPreviewDialog preview =  new System.Windows.Forms.PrintPreviewDialog { Document = pDoc };

                            // Printing happens only if the preview dialog returns OK.
                            if (preview.ShowDialog() == System.Windows.Forms.DialogResult.OK) pDoc.Print();
                        }
                        else
                        {
                            // GetTempFileName creates an empty .tmp file, and the bytes go to a
                            // sibling with the real extension, e.g. "tmp5A3.tmp" becomes
                            // "tmp5A3.PDF"; the .tmp file is deleted at the end.
                            string tempName_2 = Path.GetTempFileName();
                            tempName_2 = Path.ChangeExtension(tempName_2, extension);
                            if (File.Exists(tempName_2)) File.Delete(tempName_2);
                            File.WriteAllBytes(tempName_2, dane);

                            // The temp copy is marked read-only while the external program has it
                            // open, so changes cannot be written into it; the attribute is
                            // switched back to Archive afterwards.
                            var reportFile = new FileInfo(tempName_2) {Attributes = FileAttributes.ReadOnly};

                            // Process.Start opens the document with its associated program. It can
                            // return null when no new process is started, in which case there is
                            // nothing to wait for.
                            System.Diagnostics.Process p = System.Diagnostics.Process.Start(reportFile.FullName);
                            if (p != null)
                            {
                                p.WaitForExit();
                                p.Dispose();
                            }
                            reportFile.Attributes = FileAttributes.Archive;
                            // Only the original .tmp file is deleted here; the copy with the real
                            // extension stays in the temp folder.
                            tempName_2 = Path.ChangeExtension(tempName_2, "tmp");
                            if (File.Exists(tempName_2)) File.Delete(tempName_2);
                            
                        }
                        return;
					}
                }


            // Reached only when dane is NULL or the row is missing. The file is then opened in
            // place at the recorded path, and the resolved path is also kept in pathfilename.
            if (path != null && filename != null)
            {
                pathfilename = Path.ChangeExtension(Path.Combine(path.ToString(), filename.ToString()), extension);

                if (File.Exists(pathfilename))
                {
                    System.Diagnostics.Process p = System.Diagnostics.Process.Start(pathfilename);
                    if (p != null)
                    {
                        p.WaitForExit();
                        p.Dispose();
                    }
                }
                else
                    Messages.ShowMessage("Brak pliku " + pathfilename, "Załącznik");

                return;
            }
        }

        /// <summary>
        /// Prints the selected annex without a preview. Images are drawn on one page by
        /// PrintDocPrintPage; other types are written to a temp file and opened with the associated
        /// program, which the method waits for. Rows without dane bytes produce nothing.
        /// </summary>
        public static void PrintFileAnnex(MyControlPanel controlPanel, long idFileAnnex)
        {

            var extension = controlPanel.ControlPanelController.GetCellValue("extension").ToString().ToUpper();
            Boolean Enjines = extension.Contains("PNG") || extension.Contains("JPG") || extension.Contains("JPEG") || extension.Contains("BMP") || extension.Contains("EMF")|| extension.Contains("ICO");

            using (var comm = DbFactory.GetCommand(
                           " select dane from file_annex where id=:id_file_annex "))
            {
                comm.Parameters.Add(DbFactory.GetDataParameter("id_file_annex", idFileAnnex));

                byte[] dane = comm.ExecuteScalar() as byte[];

                if (dane != null)
                {

                    var ms = new MemoryStream();
                    var bw = new BinaryWriter(new BufferedStream(ms));
                    bw.Write(dane);
                    bw.Flush();
                    ms.Position = 0;

                    if (Enjines)
                    {
                        image = Image.FromStream(ms);
                        var pDoc = new PrintDocument();
                        pDoc.PrintPage += PrintDocPrintPage;
                        // Print sends the single page to the default printer.
                        pDoc.Print();
                        
                    }
                    else
                    {
                        string tempName_2 = Path.GetTempFileName();
                        tempName_2 = Path.ChangeExtension(tempName_2, extension);
                        if (File.Exists(tempName_2)) File.Delete(tempName_2);
                        File.WriteAllBytes(tempName_2, dane);

                        var reportFile = new FileInfo(tempName_2) { Attributes = FileAttributes.ReadOnly };

                        System.Diagnostics.Process p = System.Diagnostics.Process.Start(reportFile.FullName);
                        if (p != null)
                        {
                            p.WaitForExit();
                            p.Dispose();
                        }
                        // The read-only attribute is cleared first because File.Delete throws on a
                        // read-only file; then both the copy with the real extension and the
                        // original .tmp file are deleted.
                        reportFile.Attributes = FileAttributes.Archive;
                        if (File.Exists(tempName_2)) File.Delete(tempName_2);
                        tempName_2 = Path.ChangeExtension(tempName_2, "tmp");
                        if (File.Exists(tempName_2)) File.Delete(tempName_2);
                    }

                }
            }

        }

        /// <summary>
        /// Lets the user edit a stored DOC, RTF or TXT annex in its associated program, then writes
        /// the edited bytes back into dane together with the new name and read-only flag.
        /// </summary>
        public static void EditFileAnnex(MyControlPanel controlPanel, long idFileAnnex, string nazwa2, bool readOnly2)
        {
            var filename = controlPanel.ControlPanelController.GetCellValue("filename").ToString().ToUpper();
            var extension = controlPanel.ControlPanelController.GetCellValue("extension").ToString().ToUpper();
            // These are substring checks, so "DOCX", for example, is accepted too.
            if (!extension.Contains("DOC") && !extension.Contains("RTF") && !extension.Contains("TXT"))
            {
                Messages.ShowMessage("Do edycji dopuszczone są tylko pliki DOC, RTF, TXT.", "Komunikat", MessageBoxButtons.OK, 0);
                return;
            }
            var readOnly2_ = controlPanel.ControlPanelController.GetCellValue("readonly").ToString();
            Boolean readOnly2_f = false;
            Boolean.TryParse(readOnly2_, out readOnly2_f);
            // A row already marked read-only is rejected before anything is written.
            if (readOnly2_f)
            {
                Messages.ShowMessage("Pliki 'Tylko do odczytu' nie mogą byc zmieniane.", "Komunikat", MessageBoxButtons.OK, 0);
                return;
            }

            // The temp copy is named from the upper-cased file name, e.g. "umowa" and "doc" give
            // "UMOWA.DOC" in the temp folder, so edits of same-named files share one path; any
            // leftover copy is deleted first.
            string tempName_2 = Path.Combine(Path.GetTempPath(),filename + "." + extension);
            tempName_2 = Path.ChangeExtension(tempName_2, extension);
            if (File.Exists(tempName_2)) File.Delete(tempName_2);
            
            using (var comm = DbFactory.GetCommand(
                           " select dane from file_annex where id=:id "))
            {
                comm.Parameters.Add(DbFactory.GetDataParameter("id", idFileAnnex));

        
                byte[] dane = comm.ExecuteScalar() as byte[];
                
                if (dane != null)
                {
                    File.WriteAllBytes(tempName_2, dane);

                    var reportFile = new FileInfo(tempName_2) { Attributes = FileAttributes.Archive };

                    // Waits for the editor to exit; the bytes are read back only after that, so
                    // the editor must have saved the file before closing.
                    System.Diagnostics.Process p = System.Diagnostics.Process.Start(reportFile.FullName);
                    if (p != null)
                    {
                        p.WaitForExit();
                        p.Dispose();
                    }

                    reportFile.Attributes = FileAttributes.Archive;
                }
                else
                {
                    Messages.ShowMessage("Dokument nie został odczytany", "Komunikat", MessageBoxButtons.OK, 0);
                }
            }

            // A missing temp file means the bytes could not be read, so nothing is written back.
            if (!File.Exists(tempName_2)) 
                return;


            long useId = 0;
            // Same user lookup as in SaveFileAnnex but without the table tests; a missing login
            // closes the main form.
            using (var comm = DbFactory.GetCommand("SELECT id,real_name,osoba,path_spooler,drugie_haslo FROM iksys.users WHERE user_name=:user_name"))
            {
                comm.Parameters.Add(DbFactory.GetDataParameter("user_name", UserDataProvider.UserLogin));
                try
                {
                    using (var reader = comm.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            Int64.TryParse(reader[0].ToString(), out useId);
                        }
                        else
                        {
                            Messages.ShowMessage("Brak użytkownika " + UserDataProvider.UserLogin + "   w tabeli użytkowników USERS", "Komunikat", MessageBoxButtons.OK, 0);
                            Program.MainForm.Close();
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.moduly");
                }
            }

            // The edited file is read whole, so its length must fit in an int.
            BinaryReader fileReader1 = new BinaryReader(new FileStream(tempName_2, FileMode.Open, FileAccess.Read));

            long numBytes = new FileInfo(tempName_2).Length;
            var Dane = fileReader1.ReadBytes((int)numBytes);
            fileReader1.Close();

            // filedate, path and creation time keep their stored values, and the temp copy is not
            // deleted.
            using (var comm = DbFactory.GetCommand(
               @" update file_annex set data=:data, id_users=:id_users, nazwa=:nazwa, readonly=:readonly, dane=:dane where id=:id"))
            {
                comm.Parameters.Add(DbFactory.GetDataParameter("id", idFileAnnex));
                comm.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));
                comm.Parameters.Add(DbFactory.GetDataParameter("id_users", useId));
                comm.Parameters.Add(DbFactory.GetDataParameter("nazwa", nazwa2));
                comm.Parameters.Add(DbFactory.GetDataParameter("readonly", readOnly2));
                comm.Parameters.Add(DbFactory.GetDataParameter("dane", Dane));

                try
                {
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy nadpisywaniu rekordu file_annex.");
                }
                finally
                {
                    comm.Parameters.Clear();
                }
            }
        }

        /// <summary>
        /// Removes the link between the selected annex and its table row, and also removes the
        /// file_annex row once no link to it remains. The cell values must parse as numbers;
        /// otherwise long.Parse throws before anything is deleted.
        /// </summary>
        public static void DeleteFileAnnex(MyControlPanel controlPanel)
        {
            var id_file_annex = long.Parse(controlPanel.ControlPanelController.GetCellValue("id_file_annex").ToString());
            var name_table = controlPanel.ControlPanelController.GetCellValue("name_table").ToString();
            var id_table = long.Parse(controlPanel.ControlPanelController.GetCellValue("id_table").ToString());

            using (var comm = DbFactory.GetCommand(
                        " delete from file_annex_spec where id_file_annex=:id_file_annex and name_table=:name_table and id_table=:id_table "))
            {
                comm.Parameters.Add(DbFactory.GetDataParameter("id_file_annex", id_file_annex));
                comm.Parameters.Add(DbFactory.GetDataParameter("name_table", name_table));
                comm.Parameters.Add(DbFactory.GetDataParameter("id_table", id_table));
               
                try
                {
                    comm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy DELETE file_annex_spec");
                }
            }

            bool IfDelete = false;
            using (var comm = DbFactory.GetCommand("SELECT EXISTS ( select 1 from file_annex_spec where id_file_annex=:id_file_annex  )"))
            {
                comm.Parameters.Add(DbFactory.GetDataParameter("id_file_annex", id_file_annex));
                
                try
                {
                    using (var reader = comm.ExecuteReader())
                    {
                        bool exists = false;
                        // The annex is deleted when the query returns no row or returns false; for
                        // example, a remaining link from another record gives true and keeps the
                        // row. A failed query leaves IfDelete false, so the file_annex row is
                        // kept.
                        if (!reader.Read() || (Boolean.TryParse(reader[0].ToString(), out exists) && !exists))
                        {
                            IfDelete = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu file_annex_spec");
                }
            }

            if (IfDelete)
            {
                using (var comm = DbFactory.GetCommand(
                            " delete from file_annex where id=:id_file_annex "))
                {
                    comm.Parameters.Add(DbFactory.GetDataParameter("id_file_annex", id_file_annex));
                    try
                    {
                        comm.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy DELETE file_annex");
                    }
                }
            }
        }
        #endregion Public_Methods

        #region Private_Methods
        /// <summary>
        /// Draws the static image with its top-left corner at (1,1) in page coordinates and at its
        /// own size. HasMorePages stays false, so each print job has exactly one page and anything
        /// beyond the page edge is cut off.
        /// </summary>
        private static void PrintDocPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(image, new Point(1, 1));
        }

        #endregion Private_Methods

    }

}

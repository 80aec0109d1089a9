/*
 * Stores, signs, views, prints and exports declaration documents kept in e_deklaracje rows.
 * WriteXml renders a row into XML with DeklaracjeXmlRenderer and validates it against the XSD held
 * in e_deklaracje_conf, which GetSchema compiles and caches. It then deflates the XML into a
 * database large object referenced by deklaracja_oid. Sign and AppendSign read that content back
 * through GetXmlAsStream, sign it and store the result as a second large object under
 * deklaracja_signed_oid. The viewers, the printer and the Excel export write files into the
 * edeklaracje folder built by BuildFileName. The static MyControlPanel and certificate are shared
 * by every call: operations set the panel before reporting progress, and the certificate stays
 * cached once a user has picked one.
 */
using Eden.Src.Gui.Dialogs;
using Eden.Src.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using Eden.Src.Sql;
using Eden.Src.Gui.Controls;
using Syncfusion.Windows.Forms.Grid;
using System.Xml;
using Syncfusion.XlsIO;
using Eden.Src.Gui;
using System.Drawing;
using System.Linq;
using Syncfusion.Windows.Forms.Schedule;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Schema;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Text;

namespace Eden.Src.AlgorEngine
{
    public static class DeklaracjeHelper
    {
        /// <summary>
        /// Compiled schema sets keyed by e_deklaracje_conf id. Entries are only ever added here, so
        /// a schema already loaded keeps being used in this process even after AddXsd stores a new
        /// xsd_file for the same id.
        /// </summary>
        private static readonly IDictionary<long, XmlSchemaSet> schemas = new Dictionary<long, XmlSchemaSet>();
        /// <summary>
        /// Panel that progress messages go to. Operations assign it before any progress is
        /// reported. Sign, AppendSign and WriteXml reset it to null in their finally blocks.
        /// </summary>
        public static MyControlPanel MyControlPanel { get; set; }
        
        /// <summary>
        /// Signing certificate shared by Sign, AppendSign and SelectSignerCertificate. It stays
        /// null until a user picks one; after that no later signing shows the selection dialog
        /// again.
        /// </summary>
        private static X509Certificate2 certificate = null;
        /// <summary>
        /// Maximum number of grouped records per worksheet. A group whose records run past it
        /// spills onto further sheets, so record nr 1,000,001 becomes the first data row of that
        /// group's second sheet.
        /// </summary>
        private const int MaxRowsInExcel = 1000000;

        /// <summary>
        /// Returns the compiled schema set for a configuration id. The first request reads the
        /// xsd_file text from the database, and later requests are served from the cache.
        /// </summary>
        public static XmlSchemaSet GetSchema(long id)
        {
            XmlSchemaSet set;

            if (schemas.TryGetValue(id, out set))
            {
                return set;
            }

            // When no row matches, ExecuteScalar returns null and the ToString call throws. A NULL
            // column becomes an empty string, which XmlSchema.Read then fails to parse.
            using (var cmd = DbFactory.GetCommand("SELECT xsd_file FROM e_deklaracje_conf WHERE id=:id"))
            {
                DbFactory.AddDataParameter(cmd, "id", id);
                using (var reader = new StringReader(cmd.ExecuteScalar().ToString()))
                {
                    var xmlset = new XmlSchemaSet();
                    // The empty handler drops problems reported while the schema text is read.
                    // Compile runs on a set that has no handler attached, so compile errors
                    // surface as exceptions.
                    xmlset.Add(XmlSchema.Read(reader, delegate(object sender, ValidationEventArgs args) { }));
                    xmlset.Compile();
                    // The set is cached only after Compile succeeds, so a schema that fails is
                    // read from the database again on every call.
                    schemas[id] = xmlset;
                    return xmlset; 
                }
            }
        }

        /// <summary>
        /// Signs the stored unsigned XML of row id. XadesHelper receives a writer action that
        /// streams the decompressed XML, writes a signed file and returns that file's path. The
        /// file is deflated into a new large object, the row is pointed at it with xml_signed set
        /// to true, and the file is then deleted. Errors are shown in a dialog and are not
        /// rethrown.
        /// </summary>
        public static void Sign(MyControlPanel panel, long id)
        {
            try
            {
                MyControlPanel = panel;
                // Both panel references are set so that progress from CopyStreams, which goes
                // through BackgroundOperationProgressHelper, reaches this panel.
                BackgroundOperationProgressHelper.MyControlPanel = panel;

                // The selection dialog appears only while no certificate is cached. If the user
                // cancels it, certificate stays null and the next call asks again.
                certificate = certificate ?? XadesHelper.SelectSignerCertificate();
                
                if (certificate == null)
                {
                    Messages.ShowMessage("Nie wybrano certyfikatu", "Komunikat", System.Windows.Forms.MessageBoxButtons.OK);
                    // The finally block below still runs on this return, so the cursor and the
                    // progress bar are reset even when no certificate was chosen.
                    return;
                }

                // BuildFileName with an empty name returns the edeklaracje folder itself, because
                // Path.Combine ignores an empty last segment. XadesHelper is given that folder,
                // not a file path.
                var xadesHelper = new XadesHelper(GetXmlAsStream(id), certificate, BuildFileName(string.Empty));
                var signedXmlFileName = xadesHelper.Sign();

                using (var signed = new FileStream(signedXmlFileName, FileMode.Open, FileAccess.Read))
                {
                    var lobm = DbFactory.GetLargeObjectManager();
                    try
                    {
                        // A fresh large object is created for every signing, and the UPDATE below
                        // repoints deklaracja_signed_oid to it.
                        var lobId = lobm.Create();

                        using (var stream = lobm.Open(lobId))
                        {
                            // leaveOpen is true, so disposing the DeflateStream writes the final
                            // compressed block without closing the large-object stream. That
                            // stream is owned by the enclosing using and stays open while the
                            // UPDATE runs.
                            using (var zipstream = new DeflateStream(stream, CompressionMode.Compress, true))
                            {
                                CopyStreams(signed, zipstream, "Kompresuję dane");
                            }

                            //zapis do bazy
                            using (var command = DbFactory.GetCommand(string.Format(
                                "UPDATE e_deklaracje SET deklaracja_signed_oid = :deklaracja_signed_oid, xml_signed = true WHERE id = {0}", id)))
                            {
                                // The new object id is bound as a parameter, while the row id is
                                // formatted straight into the statement text.
                                DbFactory.AddDataParameter(command, "deklaracja_signed_oid", lobId);
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                    finally
                    {
                        // Closing the manager in finally releases it even when compressing or
                        // updating throws.
                        lobm.Close();
                    }
                }

                // The signed temporary file is removed only after the database update succeeds. If
                // an exception occurs earlier, the file stays in the edeklaracje folder.
                System.IO.File.Delete(signedXmlFileName);
            }
            catch (Exception ex)
            {
                // Every failure, including a failure in the signing call itself, ends here as a
                // dialog, so callers cannot tell success from failure.
                Messages.ShowError("Błąd przy podpisywaniu XML", ex);
            }
            finally
            {
                // These reset steps run on every exit path: success, the no-certificate return and
                // exceptions.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ProgressBarHelper.ProgressSet(MyControlPanel, 0, string.Empty);
                MyControlPanel = null;
            }
        }

        /// <summary>
        /// Adds one more signature to row id. An unsigned row has its plain XML signed. An already
        /// signed row has its stored signed XML exported to a file, and that file is signed again,
        /// so signatures accumulate. The result replaces deklaracja_signed_oid in the same way as
        /// in Sign.
        /// </summary>
        public static void AppendSign(MyControlPanel panel, long id)
        {
            try
            {
                MyControlPanel = panel;

                // Shares the cached certificate with Sign, so a single selection serves both
                // operations.
                certificate = certificate ?? XadesHelper.SelectSignerCertificate();

                if (certificate == null)
                {
                    Messages.ShowMessage("Nie wybrano certyfikatu", "Komunikat", System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }

                Stream signedXmlStream = null;
                // The cast needs xml_signed to hold a boolean. A NULL value arrives as DBNull and
                // the cast throws, which the catch below reports.
                bool isSigned = (bool)DbFactory.GetCommand(string.Format("SELECT xml_signed FROM e_deklaracje WHERE id = {0}", id)).ExecuteScalar();
                if (!isSigned)
                {
                    MemoryStream workingXml = new MemoryStream();
                    // Invoking the action streams the decompressed unsigned XML into workingXml,
                    // which is then passed to SignSf.
                    GetXmlAsStream(id).Invoke(workingXml);
                    signedXmlStream = DeklaracjeSenderHelper.SignSf(workingXml, certificate);
                }
                else
                {
                    // Writes the current signed content to <name>_<id>_P.xml through
                    // WriteSignedXmlToDisk, which may also fall back to the deklaracja_signed
                    // column.
                    var tempXmlFileName = WriteSignedXmlToDisk(panel, id);
                    using (FileStream lastSigned = File.Open(tempXmlFileName, FileMode.Open, FileAccess.Read))
                    {
                        // signedXmlStream is read further down, after lastSigned has been
                        // disposed, so the stream SignSf returns must not depend on lastSigned.
                        signedXmlStream = DeklaracjeSenderHelper.SignSf(lastSigned, certificate);
                    }
                }


                // save to db 
                var lobm = DbFactory.GetLargeObjectManager();
                try
                {
                    var lobId = lobm.Create();

                    using (var stream = lobm.Open(lobId))
                    {
                        using (var zipstream = new DeflateStream(stream, CompressionMode.Compress, true))
                        {
                            // CopyStreams reads Length for its progress bar, so the stream
                            // returned by SignSf must support Length.
                            CopyStreams(signedXmlStream, zipstream, "Kompresuję dane");
                        }

                        //zapis do bazy
                        using (var command = DbFactory.GetCommand(string.Format(
                            "UPDATE e_deklaracje SET deklaracja_signed_oid = :deklaracja_signed_oid, xml_signed = true WHERE id = {0}", id)))
                        {
                            DbFactory.AddDataParameter(command, "deklaracja_signed_oid", lobId);
                            command.ExecuteNonQuery();
                        }
                    }
                }
                finally
                {
                    lobm.Close();
                }
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd przy podpisywaniu XML", ex);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ProgressBarHelper.ProgressSet(MyControlPanel, 0, string.Empty);
                MyControlPanel = null;
            }
        }

        /// <summary>
        /// Removes the signature from row id. It unlinks the signed large object when one exists,
        /// then clears deklaracja_signed_oid, xml_signed and deklaracja_signed together. Errors are
        /// shown in a dialog.
        /// </summary>
        public static void DeleteSign(MyControlPanel panel, long id)
        {
            try
            {
                var oid = DbFactory.GetCommand(
                    string.Format("SELECT deklaracja_signed_oid FROM e_deklaracje WHERE id = {0}", id)).ExecuteScalar().ToString();
                // A NULL oid column turns into an empty string through ToString, and in that case
                // only the column reset below runs.
                if (!string.IsNullOrEmpty(oid))
                {
                    var lobm = DbFactory.GetLargeObjectManager();
                    try
                    {
                        // The oid is parsed as unsigned 32-bit and reinterpreted as int for the
                        // manager, so 3000000000 becomes -1294967296 rather than overflowing.
                        lobm.Unlink(unchecked((int)uint.Parse(oid)));
                    }
                    finally
                    {
                        lobm.Close();
                    }
                }

                //czyszczenie podpisu w bazie
                using (var command = DbFactory.GetCommand(
                        string.Format("UPDATE e_deklaracje SET deklaracja_signed_oid = null, xml_signed = false, deklaracja_signed = null WHERE id = {0}", id)))
                {
                    // Runs even when no large object existed, so the row always ends up marked as
                    // unsigned.
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd przy usuwaniu podpisu", ex);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        public static void TestSend(MyControlPanel panel, long id)
        {
            // All four send and receive operations are delegated to the sender that GetSender
            // chooses for the declaration's type name.
            GetSender(id).TestSend(panel, id);
        }

        public static void TestGetUpo(long id)
        {
            GetSender(id).TestGetUpo(id);
        }

        public static void ProdSend(MyControlPanel panel, long id)
        {
            GetSender(id).ProdSend(panel, id);
        }

        public static void ProdGetUpo(long id)
        {
            GetSender(id).ProdGetUpo(id);
        }

        /// <summary>
        /// Chooses the sender by the prefix of the type name. A name starting with JPK goes to
        /// DeklaracjeJpkSender, one starting with SF goes to DeklaracjeSfSender, and every other
        /// name, including an empty one, goes to DeklaracjeSender. The test is case-sensitive.
        /// </summary>
        static IDeklaracjeSender GetSender(long id)
        {
            var name = GetDeklaracjaName(id).ToString();

            if (name.StartsWith("JPK"))
                return DeklaracjeJpkSender.Instance;
            if (name.StartsWith("SF"))
                return DeklaracjeSfSender.Instance;
            return DeklaracjeSender.Instance;
        }

        /// <summary>
        /// Maps a file name into the edeklaracje folder under the local application path and
        /// creates that folder if it is missing. For example, "x.xml" becomes
        /// &lt;local&gt;\edeklaracje\x.xml. When the local path is null, the folder is resolved
        /// against the current working directory.
        /// </summary>
        public static string BuildFileName(string fileName)
        {
            var localAppPath = LocalAppPathProvider.GetLocalPath() ?? string.Empty;
            Directory.CreateDirectory(Path.Combine(localAppPath, "edeklaracje"));
            return Path.Combine(localAppPath, "edeklaracje", fileName);
        }

        /// <summary>
        /// pokazywanie deklaracji XML w explorer'ze
        /// </summary>
        public static void ShowXml(MyControlPanel panel, long id)
        {
            // The XML is first written to <name>_<id>.xml by WriteXmlToDisk, which also sets
            // MyControlPanel to panel.
            var fileName = WriteXmlToDisk(panel, id);

            // The "/select," argument makes Explorer open the folder with the file highlighted
            // instead of opening the file.
            Process.Start("explorer.exe", "/select, " + fileName);

            // Clears the progress bar that the write may have used. MyControlPanel keeps the panel
            // afterwards, because nothing here resets it.
            ProgressBarHelper.ProgressSet(MyControlPanel, 0, string.Empty);
        }

        /// <summary>
        /// Writes the unsigned XML of row id to &lt;name&gt;_&lt;id&gt;.xml and returns that path.
        /// The compressed large object is used when deklaracja_oid is set; otherwise the plain
        /// deklaracja column is written as UTF-8. Any existing file with the same name is
        /// overwritten.
        /// </summary>
        public static string WriteXmlToDisk(MyControlPanel panel, long id)
        {
            MyControlPanel = panel;
            BackgroundOperationProgressHelper.MyControlPanel = panel;
            
            var deklaracjaName = GetDeklaracjaName(id);
            var fileName = BuildFileName(string.Format("{0}_{1}.xml", deklaracjaName, id));

            var oid = DbFactory.GetCommand(
                string.Format("SELECT deklaracja_oid FROM e_deklaracje WHERE id = {0}", id)).ExecuteScalar().ToString();

            // An empty string here means deklaracja_oid is NULL, since DBNull.ToString returns an
            // empty string.
            if (!string.IsNullOrEmpty(oid))
            {
                //za pomoca lobow
                using (var myFile = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
                {
                    // The action decompresses the large object straight into the file, so the
                    // whole document is never held in memory.
                    GetXmlAsStream(id).Invoke(myFile);
                }
            }
            else
            {
                // (tymczasowo) za pomoca kolumny deklaracja
                var xml =
                    DbFactory.GetCommand(
                        string.Format("SELECT deklaracja FROM e_deklaracje WHERE id = {0}", id)).ExecuteScalar().ToString();

                // Encoding.UTF8 makes StreamWriter write a byte order mark at the start of the
                // file.
                using (var file = new StreamWriter(fileName, false, Encoding.UTF8))
                {
                    file.Write(xml);
                }
            }

            return fileName;
        }

        /// <summary>
        /// Writes the signed XML of row id to &lt;name&gt;_&lt;id&gt;_P.xml and returns that path.
        /// It reads the compressed deklaracja_signed_oid large object when that is set, and
        /// otherwise the raw bytes of the deklaracja_signed column.
        /// </summary>
        public static string WriteSignedXmlToDisk(MyControlPanel panel, long id)
        {
            MyControlPanel = panel;
            BackgroundOperationProgressHelper.MyControlPanel = panel;

            var deklaracjaName = GetDeklaracjaName(id);
            var fileName = BuildFileName(string.Format("{0}_{1}_P.xml", deklaracjaName, id));

            var oid = DbFactory.GetCommand(
                string.Format("SELECT deklaracja_signed_oid FROM e_deklaracje WHERE id = {0}", id)).ExecuteScalar().ToString();

            if (!string.IsNullOrEmpty(oid))
            {
                //za pomoca lobow
                using (var myFile = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
                {
                    // Passing true makes GetXmlAsStream read deklaracja_signed_oid instead of
                    // deklaracja_oid.
                    GetXmlAsStream(id,true).Invoke(myFile);
                }
            }
            else
            {
                // (tymczasowo) za pomoca kolumny deklaracja
                var xml =
                    (byte[])DbFactory.GetCommand(
                        string.Format("SELECT deklaracja_signed FROM e_deklaracje WHERE id = {0}", id)).ExecuteScalar();
                
                // The column is expected to hold bytes. A NULL value arrives as DBNull, which
                // fails the byte[] cast just above before this write is reached.
                File.WriteAllBytes(fileName, xml);
            }

            return fileName;
        }

        public static void ShowSignedXml(MyControlPanel panel, long id)
        {
            // Same flow as ShowXml, applied to the signed file.
            var fileName = WriteSignedXmlToDisk(panel, id);

            Process.Start("explorer.exe", "/select, " + fileName);

            ProgressBarHelper.ProgressSet(MyControlPanel, 0, string.Empty);
        }

        /// <summary>
        /// Loads the whole unsigned XML of row id into a byte array. The compressed large object is
        /// first buffered by CopyFromLargeObject with progress and then inflated in memory. Without
        /// an oid, the deklaracja column is encoded as UTF-8. WriteXdp uses this method.
        /// </summary>
        private static byte[] GetXmlAsBytes(long id)
        {
            var oid = DbFactory.GetCommand(
                string.Format("SELECT deklaracja_oid FROM e_deklaracje WHERE id = {0}", id)).ExecuteScalar().ToString();
            if (!string.IsNullOrEmpty(oid))
            {
                using (var memoryStream = new MemoryStream())
                {
                    // CopyFromLargeObject shows its own error and returns whatever it managed to
                    // read, instead of throwing, when reading fails.
                    using (var stream = CopyFromLargeObject(unchecked((int)uint.Parse(oid))))
                    {
                        using (var unzipstream = new DeflateStream(stream, CompressionMode.Decompress, true))
                        {
                            ProgressBarHelper.ProgressSet(MyControlPanel, 0, "Dekompresuję dane");
                            // DoEvents lets the panel repaint the new message before the blocking
                            // decompression starts.
                            System.Windows.Forms.Application.DoEvents();

                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                            unzipstream.CopyTo(memoryStream);
                            return memoryStream.ToArray();
                        }
                    }
                }
            }

            var xml =
                DbFactory.GetCommand(
                    string.Format("SELECT deklaracja FROM e_deklaracje WHERE id = {0}", id)).ExecuteScalar().ToString();

            return Encoding.UTF8.GetBytes(xml);
        }

        /// <summary>
        /// Returns a deferred writer for the XML of row id; signed selects the signed column. The
        /// choice between large object and plain column is made now, but the large object is opened
        /// only when the action runs. Each invocation opens and closes its own manager, so the
        /// action can be invoked more than once. The target stream is never rewound or closed here.
        /// </summary>
        public static Action<Stream> GetXmlAsStream(long id, bool signed = false)
        {
            var oid = DbFactory.GetCommand(
                string.Format("SELECT {0} FROM e_deklaracje WHERE id = {1}", (signed ? "deklaracja_signed_oid": "deklaracja_oid"), id)).ExecuteScalar().ToString();
            if (!string.IsNullOrEmpty(oid))
            {
                return stream =>
                    {
                        var lobm = DbFactory.GetLargeObjectManager();
                        try
                        {
                            using (var lobStream = lobm.Open(unchecked((int)uint.Parse(oid))))
                            {
                                // leaveOpen is true, so the large-object stream is closed by the
                                // outer using and not by the decompressor.
                                using (var unzipstream = new DeflateStream(lobStream, CompressionMode.Decompress, true))
                                {
                                    // This path reports no progress, while the fallback below
                                    // reports progress through CopyStreams.
                                    unzipstream.CopyTo(stream);
                                }
                            }
                        }
                        finally
                        {
                            lobm.Close();
                        }
                    };
            }

            // The column text is read once here, and the returned action writes that captured
            // string on every call.
            string xml =
                DbFactory.GetCommand(
                    string.Format("SELECT deklaracja FROM e_deklaracje WHERE id = {0}", id)).ExecuteScalar().ToString();

            return stream => CopyStreams(new MemoryStream(Encoding.UTF8.GetBytes(xml)), stream, "Czytam XML");
        }

        /// <summary>
        /// Follows the chain e_deklaracje to e_deklaracje_conf to e_deklaracje_typ and returns that
        /// type's nazwa. A NULL name gives an empty string; a missing row makes ExecuteScalar
        /// return null, and ToString then throws.
        /// </summary>
        static object GetDeklaracjaName(long id)
        {
            var deklaracjaName =
              DbFactory.GetCommand(
                  string.Format("SELECT nazwa FROM e_deklaracje_typ WHERE id IN (SELECT id_e_deklaracje_typ FROM e_deklaracje_conf WHERE id = (SELECT id_e_deklaracje_conf FROM e_deklaracje WHERE id = {0} ))", id)).ExecuteScalar().ToString();
            return deklaracjaName;
        }

        /// <summary>
        /// Lets the user attach an XSD file to the selected configuration record. The panel is
        /// found by type, going from the sender up to its MyTabPageAdv and then down to the
        /// MyControlPanel. The file name goes into xsd and the text into xsd_file, and then only
        /// that record is refreshed.
        /// </summary>
        public static void AddXsd(object sender)
        {
            try
            {
                var panel = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(sender, typeof(MyTabPageAdv)), typeof(MyControlPanel)) as MyControlPanel;
                if (panel == null)
                {
                    Messages.ShowError("Błąd przy dodawaniu pliku XSD - brak panelu AE03B", "Komunikat");
                    return;
                }

                if (panel.ControlPanelController.Count == 0)
                {
                    Messages.ShowError("Błąd przy dodawaniu pliku XSD - zaznacz rekord aby dodać plik", "Komunikat");
                    return;
                }

                var idValue = panel.ControlPanelController.GetCellValue("id");
                // The null and DBNull checks must come first because of short-circuiting. The
                // (long) unboxing works only if the cell holds a boxed long; a boxed int throws
                // InvalidCastException.
                if (idValue == null || idValue == DBNull.Value || ((long)idValue) == 0)
                {
                    Messages.ShowError("Błąd przy dodawaniu pliku XSD - brak wartości pola id", "Komunikat");
                    return;
                }

                var id = (long)idValue;
                using (var ofd = new System.Windows.Forms.OpenFileDialog { Filter = "Pliki xsd (*.xsd)|*.xsd" })
                {
                    // Cancelling the dialog returns without touching the database.
                    if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    using(var stream = ofd.OpenFile())
                    using (var reader = new StreamReader(stream))
                    {
                        // StreamReader decodes as UTF-8 unless the file starts with a byte order
                        // mark that says otherwise.
                        var xsdFile = reader.ReadToEnd();

                        using (var command = DbFactory.GetCommand("UPDATE e_deklaracje_conf SET xsd=:xsd, xsd_file=:xsd_file WHERE id=:id"))
                        {
                            DbFactory.AddDataParameter(command, "xsd", Path.GetFileName(ofd.FileName));
                            DbFactory.AddDataParameter(command, "xsd_file", xsdFile);
                            DbFactory.AddDataParameter(command, "id", id);

                            command.ExecuteNonQuery();

                            Messages.ShowMessage("Plik został dodany", "Komunikat");
                            // Only this record is reloaded, so the grid shows the new xsd name
                            // without a full refresh.
                            panel.ControlPanelController.RefreshRecord(new[] { id });
                        }
                    }
                }
            }                                      
            catch (Exception ex)
            {
                Messages.ShowError("Błąd przy dodawaniu pliku XSD", ex);
            }
        }

        /// <summary>
        /// Same flow as AddXsd, but the PDF is read as raw bytes into pdf_file and its file name is
        /// stored in pdf.
        /// </summary>
        public static void AddPdf(object sender)
        {
            try
            {
                var panel = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(sender, typeof(MyTabPageAdv)), typeof(MyControlPanel)) as MyControlPanel;
                if (panel == null)
                {
                    Messages.ShowError("Błąd przy dodawaniu pliku PDF - brak panelu AE03B", "Komunikat");
                    return;
                }

                if (panel.ControlPanelController.Count == 0)
                {
                    Messages.ShowError("Błąd przy dodawaniu pliku PDF - zaznacz rekord aby dodać plik", "Komunikat");
                    return;
                }

                var idValue = panel.ControlPanelController.GetCellValue("id");
                if (idValue == null || idValue == DBNull.Value || ((long)idValue) == 0)
                {
                    Messages.ShowError("Błąd przy dodawaniu pliku PDF - brak wartości pola id", "Komunikat");
                    return;
                }

                var id = (long)idValue;
                using (var ofd = new System.Windows.Forms.OpenFileDialog { Filter = "Pliki pdf (*.pdf)|*.pdf" })
                {
                    if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    // The whole file is read into memory before the update.
                    var pdfFile = File.ReadAllBytes(ofd.FileName);

                    using (var command = DbFactory.GetCommand("UPDATE e_deklaracje_conf SET pdf=:pdf, pdf_file=:pdf_file WHERE id=:id"))
                    {
                        DbFactory.AddDataParameter(command, "pdf", Path.GetFileName(ofd.FileName));
                        DbFactory.AddDataParameter(command, "pdf_file", pdfFile);
                        DbFactory.AddDataParameter(command, "id", id);

                        command.ExecuteNonQuery();

                        Messages.ShowMessage("Plik został dodany", "Komunikat");
                        panel.ControlPanelController.RefreshRecord(new[] { id });
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd przy dodawaniu pliku PDF", ex);
            }
        }

        /// <summary>
        /// Shows the stored XSD text of the selected record in a message box. Unlike AddXsd, it
        /// finds the panel by the name "AO03B" rather than by type.
        /// </summary>
        public static void ShowXsd(object sender)
        {
            try
            {
                var panel = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(sender, typeof(MyTabPageAdv)), "AO03B") as MyControlPanel;
                if (panel == null)
                {
                    Messages.ShowError("Błąd przy dodawaniu pliku XSD - brak panelu AE03B", "Komunikat");
                    return;
                }
                
                if (panel.ControlPanelController.Count == 0)
                {
                    Messages.ShowError("Błąd przy dodawaniu pliku XSD - zaznacz rekord aby dodać plik", "Komunikat");
                    return;
                }

                var idValue = panel.ControlPanelController.GetCellValue("id");
                if (idValue == null || idValue == DBNull.Value || ((long)idValue) == 0)
                {
                    Messages.ShowError("Błąd przy dodawaniu pliku XSD - brak wartości pola id", "Komunikat");
                    return;
                }

                var id = (long)idValue;
                using (var command = DbFactory.GetCommand("SELECT xsd_file FROM e_deklaracje_conf WHERE id=:id"))
                {
                    DbFactory.AddDataParameter(command, "id", id);
                    
                    // A NULL xsd_file is shown as an empty message.
                    var xsdFile = command.ExecuteScalar().ToString();

                    Messages.ShowMessage(xsdFile, "Komunikat");
                }
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd przy pokazywaniu pliku XSD", ex);
            }
        }

        /// <summary>
        /// Writes the stored PDF of the selected configuration into the edeklaracje folder under
        /// its stored file name, then opens it with the shell's default program.
        /// </summary>
        public static void ShowPdf(object sender)
        {
            try
            {
                var panel = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(sender, typeof(MyTabPageAdv)), "AO03B") as MyControlPanel;
                if (panel == null)
                {
                    Messages.ShowError("Błąd przy dodawaniu pliku PDF - brak panelu AE03B", "Komunikat");
                    return;
                }

                if (panel.ControlPanelController.Count == 0)
                {
                    Messages.ShowError("Błąd przy dodawaniu pliku PDF - zaznacz rekord aby dodać plik", "Komunikat");
                    return;
                }

                var idValue = panel.ControlPanelController.GetCellValue("id");
                if (idValue == null || idValue == DBNull.Value || ((long)idValue) == 0)
                {
                    Messages.ShowError("Błąd przy dodawaniu pliku PDF - brak wartości pola id", "Komunikat");
                    return;
                }

                var id = (long)idValue;
               
                using (var command = DbFactory.GetCommand("SELECT pdf_file FROM e_deklaracje_conf WHERE id=:id"))
                {
                    DbFactory.AddDataParameter(command, "id", id);

                    // The byte[] cast needs pdf_file to be set; a NULL value arrives as DBNull and
                    // throws.
                    var pdfFile = (byte[])command.ExecuteScalar();

                    using (var command2 = DbFactory.GetCommand("SELECT pdf FROM e_deklaracje_conf WHERE id=:id"))
                    {
                        DbFactory.AddDataParameter(command2, "id", id);

                        var fileName = command2.ExecuteScalar().ToString();

                        // Without a stored file name nothing is written or opened, and no message
                        // is shown.
                        if (!string.IsNullOrEmpty(fileName))
                        {

                            var file = BuildFileName(fileName);
                            // Unlike WritePdf, this always overwrites, so the file on disk matches
                            // the database each time.
                            File.WriteAllBytes(file, pdfFile);
                            // Starting the file path directly relies on the shell's file
                            // association for .pdf.
                            Process.Start(file);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd przy pokazywaniu pliku PDF", ex);
            }
        }

        /// <summary>
        /// Opens the selected declaration, or its receipt when upo is true, in Adobe Reader through
        /// an XDP file made by WriteXdp. It requires xml_save to be true on the selected row.
        /// </summary>
        public static void OpenEdeklaracja(object sender, bool upo = false)
        {
            try
            {
                var panel = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(sender, typeof(MyTabPageAdv)), "E_DEKLARACJE") as MyControlPanel;
                // The panel is found by the name "E_DEKLARACJE". With no panel or no record the
                // method returns silently.
                if (panel == null || panel.ControlPanelController.Count == 0)
                {
                    return;
                }
                MyControlPanel = panel;
                BackgroundOperationProgressHelper.MyControlPanel = panel;

                var idValue = panel.ControlPanelController.GetCellValue("id");
                if (idValue == null || idValue == DBNull.Value || ((long)idValue) == 0)
                {
                    return;
                }

                var isSave = panel.ControlPanelController.GetCellValue("xml_save");
                // A NULL or false xml_save blocks opening, because WriteXdp needs stored XML.
                if (isSave == null || isSave == DBNull.Value || !((bool)isSave))
                {
                    Messages.ShowMessage("Zapisz najpierw deklaracje do XML", "Komunikat");
                    return;
                }

                string fileName;
                if (WriteXdp((long)idValue, out fileName, upo))
                {
                    // Quoting keeps a path that contains spaces as a single argument for Reader.
                    fileName = "\"" + fileName + "\"";
                    // Four install locations are tried in order: Program Files (x86) with Acrobat
                    // Reader DC, then with Reader 11.0, then Program Files with Reader 11.0, then
                    // with Acrobat Reader DC.
                    var targetPath = Path.Combine(new[] { Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Adobe", "Acrobat Reader DC", "Reader", "AcroRd32.exe" });
                    if (File.Exists(targetPath))
                    {
                        Process.Start(targetPath, fileName);
                    }
                    else
                    {
                        targetPath = Path.Combine(new[] { Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Adobe", "Reader 11.0", "Reader", "AcroRd32.exe" });
                        if (File.Exists(targetPath))
                        {
                            Process.Start(targetPath, fileName);
                        }
                        else
                        {
                            targetPath = Path.Combine(new[] { Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Adobe", "Reader 11.0", "Reader", "AcroRd32.exe" });
                            if (File.Exists(targetPath))
                            {
                                Process.Start(targetPath, fileName);
                            }
                            else
                            {
                                targetPath = Path.Combine(new[] { Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Adobe", "Acrobat Reader DC", "Reader", "AcroRd32.exe" });
                                if (File.Exists(targetPath))
                                {
                                    Process.Start(targetPath, fileName);
                                }
                                else
                                {
                                    // The message shows only the last path tried.
                                    Messages.ShowMessage("Nie odnaleziony program Acrobat  \n" + targetPath, "Komunikat");
                                }
                            }
                        }
                    }
                }

                // These resets are skipped when an exception jumps to the catch below.
                MyControlPanel = null;
                BackgroundOperationProgressHelper.MyControlPanel = null;
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd przy pokazywaniu pliku PDF", ex);
            }
        }

        /// <summary>
        /// Prints one or more declarations or receipts. With no grid selection, the current record
        /// is printed. Otherwise each whole-row range is walked and every row with a non-zero id is
        /// printed through the private overload.
        /// </summary>
        public static void PrintEdeklaracja(object sender, bool upo = false)
        {
            try
            {
                var panel = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(sender, typeof(MyTabPageAdv)), "E_DEKLARACJE") as MyControlPanel;
                if (panel == null || panel.ControlPanelController.Count == 0)
                {
                    return;
                }
                MyControlPanel = panel;
                BackgroundOperationProgressHelper.MyControlPanel = panel;

                if (panel.Grid.Selections.Ranges.Count == 0)
                {
                    var idValue = panel.ControlPanelController.GetCellValue("id");
                    if (idValue == null || idValue == DBNull.Value || ((long)idValue) == 0)
                    {
                        return;
                    }

                    PrintEdeklaracja((long)idValue, upo);
                }
                else
                {
                    foreach (GridRangeInfo item in panel.Grid.Selections.Ranges)
                    {
                        // Ranges that are not whole rows, such as single cells or columns, are
                        // ignored.
                        if (item.IsRows)
                        {
                            for (int row = item.Top; row <= item.Bottom; row++)
                            {
                                // RowIndexToPosition turns the grid row number into the data
                                // position that GetCellValue expects.
                                var idValue = panel.ControlPanelController.GetCellValue(panel.Grid.Binder.RowIndexToPosition(row), "id");
                                if (idValue != null && idValue != DBNull.Value && ((long)idValue) != 0)
                                {
                                    PrintEdeklaracja((long)idValue, upo);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd przy pokazywaniu pliku PDF", ex);
            }
        }

        /// <summary>
        /// Loads the literal dictionaries used by the data types of configuration id as code →
        /// (value → label). For rows (A,1,x), (A,2,y), (B,1,z), the result is A={1:x,2:y} and
        /// B={1:z}. A repeated code and value keeps the label read last.
        /// </summary>
        public static IDictionary<string, IDictionary<string, string>> GetSlLit(long id)
        {
            var query = string.Format("SELECT kod_sl, wartosc, opis " +
                "FROM e_deklaracje_sl_lit where kod_sl " +
                "IN ( " +
                "   SELECT kod_sl_lit " +
                "   FROM e_deklaracje_typy_danych " +
                "   WHERE id IN (SELECT DISTINCT id_e_deklaracje_typy_danych FROM e_deklaracje_conf_spec WHERE id_e_deklaracje_conf ={0})" +
                "   AND kod_sl_lit IS NOT NULL " +
                ")", id);

            var sl = new Dictionary<string, IDictionary<string, string>>();
            
            using(var command = DbFactory.GetCommand(query))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Every column is read through ToString, so a NULL label becomes an empty
                    // string.
                    string code = reader[0].ToString();
                    string value = reader[1].ToString();
                    string label = reader[2].ToString();

                    if(!sl.ContainsKey(code))
                    {
                        sl[code] = new Dictionary<string, string>();
                    }

                    sl[code][value] = label;
                }
            }

            return sl;
        }

        /// <summary>
        /// Returns the e_deklaracje_conf_spec ids whose data type is decimal, integer or bigint.
        /// The export looks spec ids up in this set.
        /// </summary>
        public static HashSet<long> GetNumericSpecIds(long id)
        {
            // The typ values are compared exactly as written, so only the spellings decimal,
            // integer and bigint count as numeric.
            var query = string.Format("SELECT id " +
                "FROM e_deklaracje_conf_spec " +
                "WHERE id_e_deklaracje_conf = {0} AND id_e_deklaracje_typy_danych " +
                "IN ( Select id from e_deklaracje_typy_danych where typ = 'decimal' or typ = 'integer' or typ = 'bigint' )", id);

            var numericSpecIds = new HashSet<long>();
            using (var command = DbFactory.GetCommand(query))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // GetInt64 requires the id column to be a bigint.
                    numericSpecIds.Add(reader.GetInt64(0));
                }
            }

            return numericSpecIds;
        }

        /// <summary>
        /// Maps every spec id of configuration id to (opis, grouping, kod_sl_lit, column number
        /// within its group). Rows arrive in lp order and columns are numbered per group in that
        /// order. For groupings 1,1,2,1 this gives 1,2,1,3. Ungrouped specs get 0.
        /// </summary>
        public static Dictionary<long, Tuple<string, short?, string, int>> GetDeklaracjeConfSpec(long id)
        {
            const string Sql = "SELECT t1.id, t1.opis, grouping, t2.kod_sl_lit " +
                "FROM e_deklaracje_conf_spec t1 " +
                "JOIN e_deklaracje_typy_danych t2 ON (t1.id_e_deklaracje_typy_danych = t2.id) " +
                "WHERE id_e_deklaracje_conf = {0} order by t1.lp";

            var query = string.Format(Sql, id);
            var sheetNumbers = new Dictionary<long, Tuple<string, short?, string, int>>();

            // ile utworzyć arkuszy dla każdej grupy
            var sheetPerGroupCount = new Dictionary<int, int>();

            using (var command = DbFactory.GetCommand(query))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var deklaracjeConfSpecId = reader.GetInt64(0);
                    // GetString throws if opis is NULL.
                    var opis = reader.GetString(1);
                    // An empty string from ToString means NULL. GetInt16 then requires grouping to
                    // be a smallint.
                    short? grouping = string.IsNullOrEmpty(reader[2].ToString()) ? null : (short?)reader.GetInt16(2);
                    string kodSlLit = reader[3] == DBNull.Value ? null : reader.GetString(3);
                    int nr = 0;

                    if(grouping.HasValue)
                    {
                        if(sheetPerGroupCount.ContainsKey(grouping.Value))
                        {
                            // The pre-increment stores the new count and returns it, so the second
                            // spec of a group gets 2.
                            nr = ++sheetPerGroupCount[grouping.Value];
                        } else
                        {
                            sheetPerGroupCount[grouping.Value] = nr = 1;
                        }
                    }

                    // CreateExcelRows writes group headers in this dictionary's enumeration order,
                    // and the header positions must line up with the numbers stored here.
                    sheetNumbers[deklaracjeConfSpecId] = new Tuple<string, short?, string, int>(opis, grouping, kodSlLit, nr);
                }
            }

            return sheetNumbers;
        }

        /// <summary>
        /// Exports the selected declaration's data to an .xlsx file and opens it. Ungrouped values
        /// go to the first sheet as Opis/Wartość pairs. Each grouping gets one or more sheets laid
        /// out as a table with one column per spec. Rows come through a server-side cursor 1000 at
        /// a time, and a RAZEM row with SUM formulas for numeric columns is added to every grouped
        /// sheet.
        /// </summary>
        public static void EdeklaracjeXlsExp(object sender)
        {
            using (var excelEngine = new ExcelEngine())
            {
                // Collects (worksheet index, column) pairs that received numeric values. The
                // totals pass reads it to decide which columns get a SUM formula.
                var colsInt = new HashSet<Tuple<int, int>>();
                
                try
                {
                    var panel = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(sender, typeof(MyTabPageAdv)), "E_DEKLARACJE") as MyControlPanel;
                    if (panel == null || panel.ControlPanelController.Count == 0)
                    {
                        return;
                    }

                    var idValue = panel.ControlPanelController.GetCellValue("id");
                    if (idValue == null || idValue == DBNull.Value || ((long)idValue) == 0)
                    {
                        return;
                    }

                    // A NULL nazwa yields a file named just ".xlsx", because concatenating null
                    // gives an empty string.
                    var excelFileName = BuildFileName(panel.ControlPanelController.GetCellValue("nazwa")?.ToString() + ".xlsx");
                    // The cast needs the cell to hold a boxed long.
                    var idConf = (long)panel.ControlPanelController.GetCellValue("id_e_deklaracje_conf");
                    var slLit = DeklaracjeHelper.GetSlLit(idConf);
                    var numericSpecIds = DeklaracjeHelper.GetNumericSpecIds(idConf);
                    var deklaracjeConfSpec = DeklaracjeHelper.GetDeklaracjeConfSpec(idConf);
                    var excel = excelEngine.Excel;
                    excel.DefaultVersion = ExcelVersion.Excel2013;
                    var workbook = excel.Workbooks.Create(new[] { "Szczegóły" });
                    var sheet = workbook.Worksheets[0];
                    // Groupings come back in ascending order. Sheets are created in that order,
                    // and CreateExcelRows finds a group's first sheet by summing the sheet counts
                    // of every smaller grouping.
                    var query = string.Format("SELECT coalesce (max(nr), 0), grouping FROM v_e_deklaracje_spec WHERE id_e_deklaracje = {0} and grouping is not null group by grouping order by grouping", idValue);
                    var sheetPerGroupCount = new Dictionary<short, int>();
                    using (var groupCommand = DbFactory.GetCommand(query))
                    using (var reader = groupCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var nr = reader.GetInt32(0);
                            var grouping = reader.GetInt16(1);
                            // First throws if no spec carries this grouping.
                            var opis = deklaracjeConfSpec.First(x => x.Value.Item2.HasValue && x.Value.Item2.Value == grouping).Value.Item1;
                            // The sheet name is the opis text before the first colon, so "Group A:
                            // Amount" gives "Group A". An opis without a colon makes Substring(0,
                            // -1) throw.
                            var nazwaArkusza = opis.Substring(0, opis.IndexOf(':'));

                            // A group whose highest nr fits, including 0 from coalesce, gets a
                            // single sheet named after the group.
                            if (nr <= DeklaracjeHelper.MaxRowsInExcel)
                            {
                                workbook.Worksheets.Create(nazwaArkusza);

                                sheetPerGroupCount[grouping] = 1;

                                continue;
                            }

                            // For a highest nr of 2,500,000 this gives ceil(2.5) = 3 sheets, named
                            // "(1 z 3)" to "(3 z 3)".
                            var sheetCount = (int)Math.Ceiling(nr / (double)MaxRowsInExcel);
                            
                            sheetPerGroupCount[grouping] = sheetCount;

                            for (var i = 1; i <= sheetCount; i++)
                            {
                                workbook.Worksheets.Create(string.Format("{0} ({1} z {2})", nazwaArkusza, i, sheetCount));
                            }
                        }
                    }


                    // headers style
                    var headerStyle = workbook.Styles.Add("HeaderStyle");
                    headerStyle.BeginUpdate();
                    var headerColor = Color.FromArgb(79, 129, 189);
                    headerStyle.Color = headerColor;
                    headerStyle.Font.Bold = true;
                    headerStyle.Font.Color = ExcelKnownColors.White;
                    headerStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    headerStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    headerStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    headerStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    headerStyle.EndUpdate();

                    // Sheet 0 holds ungrouped values in two columns. Range indices are 1-based,
                    // while the Columns array below is 0-based.
                    sheet.Range[1, 1].Text = "Opis";
                    sheet.Range[1, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                    sheet.Range[1, 1].CellStyle = headerStyle;
                    sheet.Columns[0].ColumnWidth = 80d;

                    sheet.Range[1, 2].Text = "Wartość";
                    sheet.Range[1, 2].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                    sheet.Range[1, 2].CellStyle = headerStyle;
                    sheet.Columns[1].ColumnWidth = 80d;
                    
                    var id = (long)idValue;

                    // rowIndex points at the last written row of sheet 0 and is incremented before
                    // each write, so the first value lands in row 2. nrold carries filter-setup
                    // state between CreateExcelRows calls.
                    var rowIndex = 1;
                    var nrold = 0;
                    // The total number of rows only sizes the progress bar.
                    var rows = DeklaracjeDataProvider.GetTotalRows(id);

                    BackgroundOperationProgressHelper.MyControlPanel = panel;
                    BackgroundOperationProgressHelper.Start(rows);

                    long index = 0;
                    // The cursor name combines the user login and the row id, doubles any inner
                    // quotes and is wrapped in quotes as a SQL identifier. Login abc and id 5 give
                    // "abc_JPK_5".
                    var cursorName = "\"" + string.Format("{0}_JPK_{1}", UserDataProvider.UserLogin, id).Replace("\"", "\"\"") + "\"";

                    // The cursor is declared WITH HOLD, so it stays usable across the separate
                    // FETCH commands below until CLOSE releases it.
                    OpenCursorForXls(id, cursorName);

                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    try
                    {
                        var hasNext = true;
                        while (hasNext)
                        {
                            using (var command = DbFactory.GetCommand("FETCH FORWARD 1000 IN " + cursorName))
                            using (var reader = command.ExecuteReader())
                            {
                                // f records whether this fetch returned any row. An empty fetch
                                // ends the outer loop.
                                var f = false;

                                while (reader.Read())
                                {
                                    index++;
                                    BackgroundOperationProgressHelper.OnProgress(index, "Wczytuję dane");
                                    f = true;

                                    //wstawienie danych do arkusza
                                    var idDekConfSpec = reader.GetInt64(0);
                                    
                                    string opisTypu = deklaracjeConfSpec[idDekConfSpec].Item1;
                                    string kodSlType = deklaracjeConfSpec[idDekConfSpec].Item3;

                                    // Values whose spec has a dictionary code are replaced by
                                    // their label. A value missing from that dictionary throws
                                    // KeyNotFoundException.
                                    var val = string.IsNullOrEmpty(kodSlType) ? reader[1].ToString() : 
                                        slLit[kodSlType][reader[1].ToString()];

                                    // An empty ToString result means NULL. GetInt32 requires nr
                                    // and nr_2 to be integer columns.
                                    int? nr = string.IsNullOrEmpty(reader[2].ToString()) ? (int?)null : reader.GetInt32(2);
                                    int? nr2 = string.IsNullOrEmpty(reader[3].ToString()) ? (int?)null : reader.GetInt32(3);

                                    // Numeric specs are right-aligned, and on grouped sheets their
                                    // columns are summed.
                                    var typ = numericSpecIds.Contains(idDekConfSpec);

                                    CreateExcelRows(
                                        deklaracjeConfSpec[idDekConfSpec].Item2, 
                                        ref rowIndex, 
                                        sheet, 
                                        opisTypu, 
                                        val, 
                                        typ,
                                        nr, 
                                        nr2, 
                                        workbook, 
                                        deklaracjeConfSpec,
                                        headerStyle,
                                        ref nrold,
                                        deklaracjeConfSpec[idDekConfSpec].Item4,
                                        sheetPerGroupCount,
                                        colsInt);
                                }

                                if (!f)
                                    hasNext = false;
                            }
                        }

                        BackgroundOperationProgressHelper.Finish();
                    }
                    catch (Exception ex)
                    {
                        // After this error dialog, execution continues: the workbook is still
                        // saved and opened with the rows written so far.
                        Messages.ShowError("Błąd przy eksporcie do Excel", ex);
                    } finally
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                        // CLOSE runs in finally, so the held cursor is released whether reading
                        // succeeds or fails.
                        using (var command = DbFactory.GetCommand("CLOSE " + cursorName))
                        {
                            command.ExecuteNonQuery();
                        }
                    }


                    // Starts at index 1 to skip the details sheet, which gets no totals row.
                    for(var i=1; i < workbook.Worksheets.Count; i++)
                    {
                        sheet = workbook.Worksheets[i];
                        // Rows.Length is taken as the last used row, and the totals go one row
                        // below it. A sheet with only its header row is skipped.
                        var t = sheet.Rows.Length;
                        
                        if (t > 1)
                        {
                            var tt = sheet.Columns.Length;

                            sheet.Range[t + 1, 1].Text = "RAZEM";
                            sheet.Range[t + 1, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                            sheet.Range[t + 1, 1].CellStyle = headerStyle;

                            for (var j = 2; j <= tt; j++)
                            {
                                var rr = sheet.Range[t + 1, j];
                                // The column letter is obtained by removing the row number from
                                // the cell address. With t = 10, "C11" becomes "C" and the formula
                                // is =SUM(C2:C10).
                                var code = rr.AddressLocal.Replace(string.Format("{0}", t + 1), string.Empty);
                                
                                // Only columns marked numeric on this sheet get a formula. The
                                // other cells in the row are only styled.
                                if (colsInt.Contains(Tuple.Create(i, j)))
                                {
                                    rr.Formula = string.Format("=SUM({0}2:{1}{2})", code, code, t);
                                }
                                rr.HorizontalAlignment = ExcelHAlign.HAlignRight;
                                rr.CellStyle = headerStyle;
                            }
                        }
                    }

                    // SaveAs overwrites any earlier export of the same name.
                    workbook.SaveAs(excelFileName);
                    workbook.Close();

                    // uruchamienie excela z plikiem .xlsx (Mono runs a document as a program, "Access denied": there the
                    // desktop's opener opens it)
                    Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("xdg-open", "\"" + excelFileName + "\"") : new ProcessStartInfo(excelFileName));
                }
                catch (Exception ex)
                {
                    // Errors outside the data loop, such as a missing spec or a malformed opis,
                    // end up here as a plain message.
                    Messages.ShowMessage("Błąd przy eksporcie do Excel \n" + ex.Message, "Komunikat");
                } finally
                {
                    colsInt.Clear();
                }
            }
        }

        /// <summary>
        /// Declares the held cursor over the declaration's spec rows. The column order (spec id,
        /// wartosc, nr, nr_2) matches the reader indices in the export loop. NULLS FIRST puts a
        /// record's row without nr_2 before its numbered sub-rows.
        /// </summary>
        private static void OpenCursorForXls(long id, string cursorName)
        {
            using (var command = DbFactory.GetCommand(
                string.Format("DECLARE {0} NO SCROLL CURSOR WITH HOLD FOR " +
                "" +
                "SELECT id_e_deklaracje_conf_spec, wartosc, nr, nr_2 " +
                "FROM e_deklaracje_spec " +
                "WHERE id_e_deklaracje = {1} " +
                "ORDER BY sort, nr, nr_2 NULLS FIRST, lp", cursorName, id)))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes one value to the workbook. An ungrouped value appends a row to sheet 0. A grouped
        /// value goes to a row computed from nr on the sheet computed from grouping and nr. On the
        /// first record of each sheet block it writes the header row, and on the second it sets the
        /// filter and freeze panes.
        /// </summary>
        private static void CreateExcelRows(
            short? grouping,
            ref int rowIndex,
            IWorksheet sheet,
            string opis,
            string value,
            bool typ,
            int? nr,
            int? nr2,
            IWorkbook workbook,
            Dictionary<long, Tuple<string, short?, string, int>> deklaracjeConfSpec,
            IStyle headerStyle,
            ref int nrold,
            int colNr,
            Dictionary<short, int> sheetPerGroupCount,
            HashSet<Tuple<int, int>> numericColumns)
        {
            if (!grouping.HasValue)
            {
                // rowIndex is passed by ref, so the next ungrouped value lands one row lower.
                rowIndex = rowIndex + 1;

                sheet.Range[rowIndex, 1].Text = opis;
                sheet.Range[rowIndex, 2].Text = value;

                if (typ)
                    sheet.Range[rowIndex, 2].HorizontalAlignment = ExcelHAlign.HAlignRight;
            }
            else
            {
                // A grouped value without nr has no row to go to and is dropped.
                if (!nr.HasValue)
                    return;

                // nr at the start of a sheet block (1, 1,000,001, …) resets nrold, so the filter
                // setup below can run again for that sheet.
                if ((nr.Value - 1) % MaxRowsInExcel == 0)
                    nrold = 0;

                // For grouping 2 behind a one-sheet grouping 1, record nr 1,000,001 gives 1 + 1 +
                // 1 = sheet 3, the second sheet of grouping 2.
                var sheetIndex = sheetPerGroupCount.Where(x => x.Key < grouping.Value).Sum(x => x.Value) + 1 + (nr.Value - 1) / MaxRowsInExcel;

                // The test matches the second record of a block (nr 2, 1,000,002, …), after the
                // headers exist. Each record writes several cells with the same nr, and nrold
                // keeps the setup from being repeated for each of them. For nr = 1, (1-2) % Max is
                // -1 in C#, so nothing happens.
                if ((nr.Value - 2) % MaxRowsInExcel == 0 && nrold == 0)
                {
                    nrold = nr.Value;

                    // The filter spans row 1 across every column the sheet has at this point, and
                    // freezing at cell (2,1) keeps the header row visible.
                    workbook.Worksheets[sheetIndex].AutoFilters.FilterRange
                        = workbook.Worksheets[sheetIndex].Range[1, 1, 1, workbook.Worksheets[sheetIndex].Columns.Count()];
                    workbook.Worksheets[sheetIndex].Range[2, 1].FreezePanes();
                }

                var sheet2 = workbook.Worksheets[sheetIndex];

                // The header is rewritten for each value of a block's first record. Headers follow
                // the group's specs in dictionary order, with column 1 reserved for Lp.
                if ((nr.Value - 1) % MaxRowsInExcel == 0)
                {
                    var headersforgrouping = deklaracjeConfSpec.Where(x => x.Value.Item2.HasValue && x.Value.Item2.Value == grouping.Value).ToList();
                    sheet2.Range[1, 1].Text = "Lp.";
                    sheet2.Range[1, 1].ColumnWidth = 15d;
                    sheet2.Range[1, 1].CellStyle = headerStyle;

                    for (int i = 1; i <= headersforgrouping.Count; i++)
                    {
                        // The header is the opis text after the colon and the following space, so
                        // "Group A: Amount" gives "Amount".
                        sheet2.Range[1, i + 1].Text = headersforgrouping[i - 1].Value.Item1.Substring(headersforgrouping[i - 1].Value.Item1.IndexOf(':') + 2);
                        sheet2.Range[1, i + 1].ColumnWidth = 15d;
                        sheet2.Range[1, i + 1].CellStyle = headerStyle;
                    }

                    // header specific settings
                    sheet2.Rows[0].WrapText = true;
                    sheet2.Rows[0].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                    sheet2.Rows[0].VerticalAlignment = ExcelVAlign.VAlignTop;
                    sheet2.Rows[0].RowHeight = 30d;
                }

                // nr2 moves the row down by nr2 - 1. Without nr2, record nr 3 lands in row (3-1) %
                // Max + 2 = 4.
                var n2 = nr2.HasValue ? nr2.Value - 1 : 0;
                
                if (typ)
                {
                    // The decimal point is replaced by a comma before the text is handed to Value.
                    sheet2.Range[(nr.Value - 1) % MaxRowsInExcel + 2 + n2, colNr + 1].Value = value.Replace('.', ',');
                    sheet2.Range[(nr.Value - 1) % MaxRowsInExcel + 2 + n2, colNr + 1].HorizontalAlignment = ExcelHAlign.HAlignRight;

                    // The key uses the same worksheet index that the totals loop walks, so this
                    // column gets a SUM there.
                    numericColumns.Add(Tuple.Create(sheetIndex, colNr + 1));
                }
                else
                {
                    if (nr2.HasValue)
                    {
                        // The Lp cell shows "nr.nr2", for example "3.2", and is written only by
                        // non-numeric values.
                        sheet2.Range[(nr.Value - 1) % MaxRowsInExcel + 2 + n2, 1].Value2 = string.Format("{0}.{1}", nr.Value, nr2.Value);
                    }
                    else
                    {
                        sheet2.Range[(nr.Value - 1) % MaxRowsInExcel + 2 + n2, 1].Value2 = nr.Value.ToString();
                    }

                    sheet2.Range[(nr.Value - 1) % MaxRowsInExcel + 2 + n2, 1].HorizontalAlignment = ExcelHAlign.HAlignRight;
                    // Non-numeric values are written as Text, so Excel keeps them exactly as they
                    // came.
                    sheet2.Range[(nr.Value - 1) % MaxRowsInExcel + 2 + n2, colNr + 1].Text = value;
                }
            }
        }

        /// <summary>
        /// Prints one declaration or receipt by passing the XDP file to AcroRd32 with the print
        /// switches. Three install locations are tried in order, and a message names the last one
        /// when none exists.
        /// </summary>
        static void PrintEdeklaracja(long id, bool upo = false)
        {
            string fileName;
            if (WriteXdp(id, out fileName, upo))
            {
                fileName = "\"" + fileName + "\"";
                var targetPath = Path.Combine(new[] { Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Adobe", "Acrobat Reader DC", "Reader", "AcroRd32.exe" });
                if (File.Exists(targetPath))
                {
                    Process.Start(targetPath, "/n /h /t " + fileName);
                }
                else
                {
                    targetPath = Path.Combine(new[] { Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Adobe", "Reader 11.0", "Reader", "AcroRd32.exe" });
                    if (File.Exists(targetPath))
                    {
                        Process.Start(targetPath, "/n /h /t " + fileName);
                    }
                    else
                    {
                        targetPath = Path.Combine(new[] { Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Adobe", "Acrobat Reader DC", "Reader", "AcroRd32.exe" });
                        if (File.Exists(targetPath))
                        {
                            Process.Start(targetPath, "/n /h /t " + fileName);
                        }
                        else
                        {
                            Messages.ShowMessage("Nie odnaleziony program Acrobat  \n" + targetPath, "Komunikat");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes deklaracja_&lt;id&gt;.xdp, which wraps the XML data and references the form PDF
        /// by file name, and returns false when there is no XML. For a receipt, it also takes
        /// SigningTime from upo_full and KodUrzedu from the receipt, and inserts both before
        /// NazwaPodmiotuPrzyjmujacego. The form then comes from the newest configuration whose pdf
        /// name starts with UPO.
        /// </summary>
        static bool WriteXdp(long id, out string fileName, bool upo = false)
        {
            // The out parameter must be assigned on every path, including the early false return.
            fileName = null;

            var column = upo ? "upo" : "deklaracja";

            var dataSigning = string.Empty;

            if (upo)
            {
                using (var command = DbFactory.GetCommand(string.Format("SELECT upo_full FROM e_deklaracje WHERE id = {0}", id)))
                {
                    var d = Encoding.UTF8.GetBytes(command.ExecuteScalar().ToString());
                    // An empty upo_full leaves dataSigning empty, and the inserted SigningTime
                    // element is then empty.
                    if (d.Length != 0)
                    {
                        var xd = new XmlDocument();
                        using (var msD = new MemoryStream(d))
                            xd.Load(msD);

                        var nsDm = new XmlNamespaceManager(xd.NameTable);
                        nsDm.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
                        nsDm.AddNamespace("xades", "http://uri.etsi.org/01903/v1.3.2#");

                        // The XPath needs the ds and xades prefixes registered above. If the node
                        // is missing, ?. yields null, which later concatenates as an empty string.
                        dataSigning = xd.SelectSingleNode("/ds:Signature/ds:Object/xades:QualifyingProperties/xades:SignedProperties/xades:SignedSignatureProperties/xades:SigningTime", nsDm)?.InnerText;
                    }
                }
            }
            
            using (
                var command =
                    DbFactory.GetCommand("SELECT " + column + string.Format(" FROM e_deklaracje WHERE id = {0}", id)))
            {
                // A declaration is read through GetXmlAsBytes, which prefers the large object. A
                // receipt comes from the upo column. An empty result makes the method return false
                // before any file is written.
                var xml = upo ? Encoding.UTF8.GetBytes(command.ExecuteScalar().ToString()) : GetXmlAsBytes(id);
                if (xml == null || xml.Length == 0) return false;

                var xd = new XmlDocument();
                xd.Load(new MemoryStream(xml));
                // Only receipts have this root, so the value is null for declarations, where it is
                // not used.
                string kodUrzedu = xd.SelectSingleNode("/Potwierdzenie/KodUrzedu")?.InnerText;

                // The same command object is reused with new text to find the configuration whose
                // PDF forms the template.
                command.CommandText = upo
                    ? "SELECT id FROM e_deklaracje_conf where pdf like 'UPO%'  order by wersja desc limit 1"
                    : string.Format("SELECT id_e_deklaracje_conf FROM e_deklaracje WHERE id = {0}", id);

                // The (long) cast needs a result; without a matching configuration ExecuteScalar
                // returns null and the unboxing throws. A null path from WritePdf gives an empty
                // href.
                var pdfFileName = Path.GetFileName(WritePdf((long)command.ExecuteScalar()));

                // The same file name serves declarations and receipts of one id, so each call
                // overwrites the previous file.
                fileName = BuildFileName(string.Format("deklaracja_{0}.xdp", id));
                using (var myFile = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
                {
                    using (var file = new StreamWriter(myFile, Encoding.UTF8))
                    {
                        file.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                        file.WriteLine("<?xfa ?>");
                        file.WriteLine("<xdp:xdp xmlns:xdp=\"http://ns.adobe.com/xdp/\">");
                        file.WriteLine("  <xfa:datasets xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\">");
                        file.WriteLine("    <xfa:data>");
                        if (upo)
                            file.WriteLine(xd.InnerXml.Replace("<NazwaPodmiotuPrzyjmujacego>", "<Stan>4.0</Stan><Naglowek><KodUrzedu>" + kodUrzedu + "</KodUrzedu></Naglowek><SigningTime>" + dataSigning + "</SigningTime><NazwaPodmiotuPrzyjmujacego>"));
                        else
                            file.WriteLine(xd.InnerXml);
                        file.WriteLine("    </xfa:data>");
                        file.WriteLine("  </xfa:datasets>");
                        // Only the file name is written to href. WritePdf has placed the PDF in
                        // the same edeklaracje folder, so it resolves next to the .xdp.
                        file.WriteLine("  <pdf href=\"" + pdfFileName + "\" xmlns=\"http://ns.adobe.com/xdp/pdf/\"/>");
                        file.WriteLine("</xdp:xdp>");
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the configuration's PDF into the edeklaracje folder under its stored name and
        /// returns the path, or returns null when no name is stored. An existing file with that
        /// name is reused and not overwritten.
        /// </summary>
        static string WritePdf(long id)
        {
            using (var command = DbFactory.GetCommand("SELECT pdf_file FROM e_deklaracje_conf WHERE id=:id"))
            {
                DbFactory.AddDataParameter(command, "id", id);                
                // A NULL pdf_file arrives as DBNull and fails this cast.
                var pdfFile = (byte[])command.ExecuteScalar();

                using (var command2 = DbFactory.GetCommand("SELECT pdf FROM e_deklaracje_conf WHERE id=:id"))
                {
                    DbFactory.AddDataParameter(command2, "id", id);

                    var fileName = command2.ExecuteScalar().ToString();

                    if(!string.IsNullOrEmpty(fileName))
                    {
                        var file = BuildFileName(fileName);
                        if (!File.Exists(file))
                        {
                            File.WriteAllBytes(file, pdfFile);
                        }

                        return file;
                    } 
                }
            }
            return null;
        }
        
        /// <summary>
        /// Renders row id into XML, validates it and stores it. The output goes to a temporary
        /// deklaracja.xml, is checked against the configuration's schema, and is deflated into a
        /// new large object. The UPDATE marks the row saved and clears any signature, records
        /// validity, and sets icolor to 2 with the error text when validation fails.
        /// </summary>
        public static void WriteXml(MyControlPanel panel, long id)
        {
            MyControlPanel = panel;
            BackgroundOperationProgressHelper.MyControlPanel = MyControlPanel;

            // Exceptions from resolving the configuration or its schema happen before the try, so
            // they reach the caller instead of the error dialog.
            var schemaSet = GetSchema((long)DbFactory.GetCommand(string.Format("SELECT id_e_deklaracje_conf FROM e_deklaracje WHERE id = {0}", id)).ExecuteScalar());
            // The first schema in the set is given to the renderer along with the whole set.
            var xmlSchema = schemaSet.Schemas().Cast<XmlSchema>().First();
            BackgroundOperationProgressHelper.MyControlPanel = MyControlPanel;
            var fileName = BuildFileName("deklaracja.xml");
            try
            {
                using (var myFile = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
                {
                    // ToList runs the lazy attachment query to the end, closing its reader, before
                    // the provider is created. Attachments come in lp_attachment order.
                    using (var provider = new DeklaracjeDataProvider(id, GetAttachmentsIds(id).ToList()))
                    {
                        var renderer = new DeklaracjeXmlRenderer(schemaSet, xmlSchema, myFile, provider);
                        renderer.Render();
                    }

                    // Rendering leaves the position at the end. Validate must read from the start
                    // and then leaves the stream open, which is why it is rewound again for
                    // compression.
                    myFile.Position = 0;
                    var validationResult = Validate(myFile, schemaSet);
                    myFile.Position = 0;


                    // save xml to db 
                    var lobm = DbFactory.GetLargeObjectManager();
                    try
                    {
                        var lobId = lobm.Create();

                        using (var stream = lobm.Open(lobId))
                        {
                            using (var zipstream = new DeflateStream(stream, CompressionMode.Compress, true))
                            {
                                CopyStreams(myFile, zipstream, "Kompresuję dane");
                            }

                            //zapis xml do bazy
                            using (var command = DbFactory.GetCommand(string.Format(@"UPDATE e_deklaracje SET
                                                                                    deklaracja_oid = :deklaracja_oid,
                                                                                    deklaracja_signed = null,
                                                                                    xml_save = true,
                                                                                    xml_valid = :xml_valid,
                                                                                    xml_signed = false,
                                                                                    opis_bledu_walidacji = :opis_bledu_walidacji,
                                                                                    icolor = :icolor WHERE id = {0}", id)))
                            {
                                DbFactory.AddDataParameter(command, "deklaracja_oid", lobId);
                                // Validate returns an empty string when the XML is valid, so an
                                // empty result sets xml_valid to true, leaves icolor NULL and
                                // clears opis_bledu_walidacji.
                                DbFactory.AddDataParameter(command, "xml_valid", string.IsNullOrEmpty(validationResult));
                                DbFactory.AddDataParameter(command, "icolor", string.IsNullOrEmpty(validationResult) ? DBNull.Value : (object)2);
                                DbFactory.AddDataParameter(command, "opis_bledu_walidacji", string.IsNullOrEmpty(validationResult) ? DBNull.Value : (object)validationResult);
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                    finally
                    {
                        lobm.Close();
                    }
                }

                // The temporary file has a fixed name and is deleted only after the database
                // update succeeds.
                System.IO.File.Delete(fileName);
            }
            catch(Exception ex)
            {
                Messages.ShowError("Błąd przy zapisie xml", ex);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ProgressBarHelper.ProgressSet(MyControlPanel, 0, string.Empty);
                MyControlPanel = null;
            }
        }

        /// <summary>
        /// Copies from the input's current position to its end in 81920-byte chunks, reporting
        /// bytes copied against input.Length. The input must therefore support Length. Neither
        /// stream is rewound or closed here.
        /// </summary>
        public static void CopyStreams(Stream input, Stream output, string message)
        {
            BackgroundOperationProgressHelper.Start(input.Length);

            long index = 0;

            var buffer = new byte[81920];
            int len;

            while ((len = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                index = index + len;
                
                BackgroundOperationProgressHelper.OnProgress(index, message);
                
                output.Write(buffer, 0, len);
            }

            BackgroundOperationProgressHelper.Finish();
        }

        /// <summary>
        /// Reads a whole large object into a MemoryStream with progress and returns it rewound to
        /// position 0. If reading fails, the error is shown and the partly filled stream is
        /// returned without being rewound.
        /// </summary>
        public static Stream CopyFromLargeObject(int id)
        {
            var lobm = DbFactory.GetLargeObjectManager();
            // Open runs outside the try, so a failure to open throws to the caller, and the
            // finally below is not reached.
            var lobStream = lobm.Open(id);

            var answer = new MemoryStream();
            try
            {
                BackgroundOperationProgressHelper.Start(lobStream.Length);
                long index = 0;
                // The BinaryWriter is flushed but never disposed, because disposing it would also
                // close the MemoryStream being returned.
                var writer = new BinaryWriter(answer);

                var buffer = new byte[81920];
                int len;

                while ((len = lobStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    index = index + len;

                    BackgroundOperationProgressHelper.OnProgress(index, "Odczytywanie XML z bazy");

                    writer.Write(buffer, 0, len);
                }

                writer.Flush();
                answer.Position = 0;
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd przy odczycie danych przy tworzeniu XML", ex);
            }
            finally
            {
                // Releases the large-object stream and the manager on both success and failure.
                lobStream.Dispose();
                lobm.Close();
                BackgroundOperationProgressHelper.Finish();
            }

            return answer;
        }

        /// <summary>
        /// Returns the ids of the rows whose id_e_deklaracje points at id, in lp_attachment order.
        /// As an iterator, it runs the query only when enumerated and disposes the reader and
        /// command when enumeration ends. The (long) cast needs a bigint id.
        /// </summary>
        static IEnumerable<long> GetAttachmentsIds(long id)
        {
            using (var cmd = DbFactory.GetCommand(string.Format("SELECT id FROM e_deklaracje WHERE id_e_deklaracje = {0} ORDER BY lp_attachment", id)))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    yield return (long)reader[0];
                }
            }
        }
        
        /// <summary>
        /// Validates the stream against schemaSet from its current position and returns an empty
        /// string when the XML is valid, or the exception message otherwise. Without a
        /// ValidationEventHandler, the reader throws on the first schema error, so only that error
        /// is reported.
        /// </summary>
        public static string Validate(Stream stream, XmlSchemaSet schemaSet)
        {
            var errorString = string.Empty;
            try
            {
                var settings = new XmlReaderSettings
                {
                    Schemas = schemaSet,
                    ValidationType = ValidationType.Schema
                };

                BackgroundOperationProgressHelper.Start(stream.Length);
                // XmlReaderSettings leaves CloseInput false, so disposing the reader does not
                // close the stream, and WriteXml can rewind and reuse it.
                using (var reader = XmlReader.Create(stream, settings))
                {
                    while (reader.Read())
                    {
                        // Progress uses the stream position, which moves in buffered chunks ahead
                        // of the element being validated.
                        BackgroundOperationProgressHelper.OnProgress(stream.Position, "Waliduję XML");
                    }
                }
                BackgroundOperationProgressHelper.Finish();
            }
            catch (Exception ex)
            {
                errorString = ex.Message;
            }

            return errorString;
        }

        public static X509Certificate2 SelectSignerCertificate()
        {
            // Returns the cached certificate or prompts for one. A null result from the dialog is
            // not kept, so the next call prompts again.
            return certificate ?? (certificate = XadesHelper.SelectSignerCertificate());
        }
    }
}

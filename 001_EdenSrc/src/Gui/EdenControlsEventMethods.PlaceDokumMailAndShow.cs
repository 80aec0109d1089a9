/*
 * Reads stored PDF documents from the place_dokum table for the row picked on the sender's control
 * panel. The sender must implement IEdenClickable. The mail handler takes the person id, year,
 * month and e-mail, and writes every matching PDF to numbered temp files. It mails them together,
 * deletes the files, marks the rows as sent and refreshes the grid. The show handler writes one
 * document to a fixed temp file, opens it with the default program and waits for that program to
 * close before deleting the file.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Tools;

namespace Eden.Src.Gui
{
    public partial class EdenControlsEventMethods
    {
        public static void PlaceDokumMail(object sender, string par)
        {
            // Collects the id of every row read, even rows with no bytes, so the later update
            // marks those rows as sent as well once at least one PDF was attached.
            var l_id = new System.Collections.Generic.List<long>();
            var pdf_file = new System.Collections.Generic.List<string>();
            var values = ControlPanelHelper.ReadField((sender as IEdenClickable).MyControlPanel,
                                                      new[]
                                                          {
                                                              "id_ka_perso", "rok", "mc","email"
                                                          });
            // A null result from ReadField ends the handler without a query or a message.
            if (values == null)
                return;
            string sql = " select dane, id,par from place_dokum where id_ka_perso=:id_ka_perso and rok=:rok and mc=:mc ";

            // Field values arrive in the order requested above; an empty field (an empty grid) reads
            // as 0, which no document has, so the mail ends in the message that no PDF was made.
            Int64.TryParse(values[0].ToString(), out long id_mail);
            Int32.TryParse(values[1].ToString(), out int rok);
            Int32.TryParse(values[2].ToString(), out int mc);

            // Each row overwrites this value, so with several rows only the last row's par column
            // decides the mail wording. A non-string value reads as null.
            string par1 = "";
            // Numbers temp files per written PDF: two stored documents become Raport1.PDF and
            // Raport2.PDF. Rows without bytes do not advance it.
            int i = 0;

            using (IDbCommand command = DbFactory.GetCommand(sql))
            {
                command.Parameters.Add(DbFactory.GetDataParameter("id_ka_perso", id_mail));
                command.Parameters.Add(DbFactory.GetDataParameter("rok", rok));
                command.Parameters.Add(DbFactory.GetDataParameter("mc", mc));

                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {

                        var inputAsBytes = reader[0] as Byte[];
                        par1 = reader[2] as string;
                        l_id.Add(Int64.Parse(reader[1].ToString()));
                        if (inputAsBytes != null)
                        {
                            byte[] file = inputAsBytes;
                            var stream = new MemoryStream();
                            var writer = new BinaryWriter(new BufferedStream(stream));
                            writer.Write(file);
                            writer.Flush();
                            stream.Position = 0;
                            i++;

                            var fileName = Path.Combine(Path.GetTempPath(), @"Raport" + i + ".PDF");
                            // A leftover file of the same name from an earlier run is removed
                            // before the new bytes are written.
                            if (File.Exists(fileName))
                            {
                                File.Delete(fileName);
                            }

                            File.WriteAllBytes(fileName, file);

                            writer.Close();
                            stream.Close();

                            // Only files present after writing are attached. A missing one is
                            // reported, and the mail still goes out with the rest.
                            if (File.Exists(fileName))
                            {
                                pdf_file.Add(fileName);
                            }
                            else
                            {
                                Messages.ShowMessage("Brak pliku " + fileName, "PDF", MessageBoxButtons.OK,
                                                     MessageBoxIcon.None);
                            }
                        }
                    }
                }
            }

            // With no attachment at all (no rows, or only rows without bytes), nothing is mailed
            // and no row is marked as sent.
            if (pdf_file.Count > 0)
            {
                string temat="";
                string tresc="";
                // Par "3" selects the yearly RMUA wording, which names only the year. Any other
                // value, null included, gives the monthly payslip wording, with the month before
                // the year in the subject.
                if (par1 == "3")
                {
                    temat = "Zakład Testowy, PŁACE  RMUA za " + rok + " r.";
                    tresc =
                        "Dzień dobry" + " \n\r" +
                        "W załączniku przesyłam RMUA za rok " + rok.ToString() + ". \n\r" +
                        "Wszelkie uwagi proszę kierować do wydziału płac. Informacja dotycząca hasła do otwarcia dokumentu została podana we wcześniejszym e-mailu.   \n\r \n\r" +
                        "Proszę potwierdzić otrzymanie dokumentu.";
                }
                else
                {
                    temat = "Zakład Testowy, PŁACE " + mc + " " + rok + " r.";
                    tresc =
                        "Dzień dobry" + " \n\r" +
                        "W załączniku przesyłam paski " + mc.ToString() + " za rok " + rok.ToString() + ". \n\r" +
                        "Wszelkie uwagi proszę kierować do wydziału płac. Informacja dotycząca hasła do otwarcia dokumentu została podana we wcześniejszym e-mailu.   \n\r \n\r" +
                        "Proszę potwierdzić otrzymanie dokumentu.";
                }

                // The fourth requested field is the single recipient.
                string eemail = values[3].ToString();

                // The attachments are passed as paths, so the files are deleted only after
                // SendMail returns. If it throws, the temp files stay and no row is marked as
                // sent.
                MailHelper.SendMail(new[] { eemail }, temat, tresc, pdf_file, true);

                foreach (var p in pdf_file)
                {
                    if (File.Exists(p))
                    {
                        File.Delete(p);
                    }
                }


                // = ANY compares each id with the whole array parameter, so all collected rows get
                // the sent flag and today's date in one statement.
                sql = " update place_dokum set mail_wyslany=true, data_wyslany=current_date where id =ANY( :a_id ) ";
                using (IDbCommand command = DbFactory.GetCommand(sql))
                {
                    command.Parameters.Add(DbFactory.GetDataParameter("a_id", l_id.ToArray()));
                    command.ExecuteNonQuery();
                }
                // Called after the update so a reload of the grid can reflect the new sent flags.
                GridRefresh(sender, string.Empty);
            }
            else
            {
                Messages.ShowMessage("Raport w PDF nie został utworzony.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        public static void PlaceDokumShow(object sender, string par)
        {
            var values = ControlPanelHelper.ReadField((sender as IEdenClickable).MyControlPanel, new[] { "id" });
            if (values == null)
                return;

            string sql = " select dane from place_dokum where id=:id ";
            Int64.TryParse(values[0].ToString(), out long id);
            // One fixed name is used for every shown document, so each show replaces the previous
            // file.
            string fileName = Path.Combine(Path.GetTempPath(), @"Raport2.PDF");
            using (IDbCommand command = DbFactory.GetCommand(sql))
            {
                command.Parameters.Add(DbFactory.GetDataParameter("id", id));

                // ExecuteScalar gives the first column of the first row, so an unknown id or a
                // null dane both come back as null.
                var inputAsBytes = command.ExecuteScalar() as Byte[];
                if (inputAsBytes != null)
                {
                    byte[] file = inputAsBytes;
                    var stream = new MemoryStream();
                    var writer = new BinaryWriter(new BufferedStream(stream));
                    writer.Write(file);
                    writer.Flush();
                    stream.Position = 0;

                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }

                    File.WriteAllBytes(fileName, file);

                    writer.Close();
                    stream.Close();
                    
                    if (File.Exists(fileName))
                    {
                        // Starting a file path opens it with the program associated with .PDF. The
                        // result is null when no new process is started, for example when an
                        // already running viewer takes the file.
                        var process = System.Diagnostics.Process.Start(fileName);
                        if (process != null)
                        {
                            // Blocks this handler, and so the UI thread it runs on, until the
                            // viewer exits.
                            process.WaitForExit();
                            process.Dispose();
                        }
                    
                        // The file is deleted only after waiting on a started process. With a null
                        // process it stays in the temp folder, where a running viewer may still be
                        // reading it.
                        if (process != null && File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                    }
                    else
                    {
                        Messages.ShowMessage("Brak pliku " + fileName, "PDF", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                }
                // No stored document (an empty grid reads as id 0): the same message, no file to show.
                else Messages.ShowMessage("Brak pliku " + fileName, "PDF", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }
    }
}

/*
 * Moves PIT-11 declarations between the database and a folder whose path is read from the first
 * row of pl_pit11_export. LoadPathPit11 lets the user pick .sig files named pesel_id. It stores
 * each file's content, encoded with Cryptograph.EncodeByte64, into the panel's source table and
 * sets podpis to true. SavePathPit11 writes each saved, validated, non-empty declaration, for the
 * selected rows or for all of them, as a UTF-8 file named pesel_id.XML in that folder. Both
 * methods create a missing folder and report failures instead of throwing them.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Eden.Src.AlgorRuntime;
using Eden.Src.Crypto;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;

namespace Eden.Src.AlgorEngine
{
    public static class PitHelper
    {
        public static void LoadPathPit11(MyControlPanel controlPanel)
        {
            var sciezkaresult = "";
            // coalesce turns a NULL sciezka into C:, so the path stays empty only when the table
            // has no rows or the read fails.
            using (var cmd = DbFactory.GetCommand(" select coalesce(sciezka,'C:') from pl_pit11_export limit 1  "))
            {
                try
                {
                    using (var rs = cmd.ExecuteReader())
                    {
                        if (rs.Read()) sciezkaresult = rs[0].ToString();
                    }
                }
                catch (Exception ex)
                {
                    // A read failure is only shown, and the method goes on with an empty path.
                    Messages.ShowError(ex.Message,
                        "Błąd przy czytaniu " + " select coalesce(sciezka,'C:') from pl_pit11_export limit 1  ", true);
                }
            }

            // An empty path is not created, and then no dialog is shown.
            if (sciezkaresult != "" && !Directory.Exists(sciezkaresult)) Directory.CreateDirectory(sciezkaresult);

            if (Directory.Exists(sciezkaresult))
            {
                var openFileDialog1 = new OpenFileDialog
                {
                    InitialDirectory = sciezkaresult,
                    Multiselect = true,
                    Filter = @"Pliki  (*.sig)|*.sig"
                };
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    foreach (var plik in openFileDialog1.FileNames)
                        try
                        {
                            // A name such as abc_42.sig gives Pesel abc and Id 42. A name without
                            // an underscore throws at [1], and the per-file catch reports it
                            // before the next file is tried.
                            var filename = Path.GetFileNameWithoutExtension(plik) ?? string.Empty;
                            var Pesel = filename.Split('_')[0];
                            long Id;
                            // Files whose second part is not a number are skipped without a
                            // message.
                            if (long.TryParse(filename.Split('_')[1].Split('.')[0], out Id))
                            {
                                string result;
                                // ReadString expects a length-prefixed string as written by
                                // BinaryWriter.Write(string), not plain text.
                                using (var reader = new BinaryReader(new FileStream(plik, FileMode.Open, FileAccess.Read)))
                                    result = reader.ReadString();

                                // Both id and pesel must match, so a file whose first name part
                                // differs from the row's pesel updates nothing.
                                using (var cmdx =
                                    DbFactory.GetCommand(
                                        "UPDATE " + controlPanel.ControlPanelController.From +
                                        " SET dekl_signed=:dekl_signed, podpis=true WHERE id=:id and pesel=:pesel"))
                                {
                                    cmdx.Parameters.Add(DbFactory.GetDataParameter("id", Id));
                                    cmdx.Parameters.Add(DbFactory.GetDataParameter("pesel", Pesel));
                                    cmdx.Parameters.Add(DbFactory.GetDataParameter("dekl_signed",
                                        Cryptograph.EncodeByte64(result)));
                                    cmdx.ExecuteNonQuery();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // One bad file does not stop the loop over the remaining selected
                            // files.
                            Messages.ShowMessage("Podczas wczytywania pliku  " + plik + "   wystąpił błąd.\n" +
                                                 ex.Message, "PIT", MessageBoxButtons.OK);
                        }
                }
            }
        }

        public static void SavePathPit11(MyControlPanel controlPanel, IAlgorRuntime runtime)
        {
            var selrow = ControlPanelHelper.GridSelRow(controlPanel);
            var sciezkaresult = "";
            var SQLcmd = " select coalesce(sciezka,'C:') from pl_pit11_export limit 1  ";
            using (var cmdsciezka = DbFactory.GetCommand(SQLcmd))
            {
                try
                {
                    using (var rs = cmdsciezka.ExecuteReader())
                    {
                        if (rs.Read()) sciezkaresult = rs[0].ToString();
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu " + SQLcmd, true);
                }
            }

            if (sciezkaresult != "" && !Directory.Exists(sciezkaresult)) Directory.CreateDirectory(sciezkaresult);

            // An empty selection exports every qualifying row. Otherwise the selection is spliced
            // directly into the id in (...) list.
            if (selrow == "")
                SQLcmd = " select id, coalesce(pesel,'pesel_empty')  from " + controlPanel.ControlPanelController.From +
                         " where save and waliduj and length(deklaracja)>0 ";
            else
                SQLcmd = " select id, coalesce(pesel,'pesel_empty')  from " +
                         controlPanel.ControlPanelController.From +
                         " where save and waliduj and length(deklaracja)>0 and id in (" + selrow + ")";
            using (var cmdsciezka = DbFactory.GetCommand(SQLcmd))
            {
                try
                {
                    // The rows are read first: DeklAsString queries the same connection.
                    var rows = new System.Collections.Generic.List<object[]>();
                    using (var rs = cmdsciezka.ExecuteReader())
                        while (rs.Read()) rows.Add(new[] { rs[0], rs[1] });
                    {
                        foreach (var rs in rows)
                        {
                            // A non-numeric id leaves Id at 0, which still produces a file named
                            // pesel_0.XML.
                            long.TryParse(rs[0].ToString(), out var Id);
                            var Pesel = rs[1].ToString();
                            // Pesel pesel_empty and Id 7 give pesel_empty_7.XML inside the export
                            // folder. An empty folder path yields just the file name, relative to
                            // the current directory.
                            var sciezkaresultx = Path.Combine(sciezkaresult,
                                Pesel + "_" +
                                Id + ".XML");
                            // This call sits outside the inner try, so a failure here reaches the
                            // outer catch and stops the rest of the export.
                            var documenttoprint = DeklHelper.DeklAsString(Id, runtime);
                            try
                            {
                                if (File.Exists(sciezkaresultx)) File.Delete(sciezkaresultx);
                                // GetBytes emits no byte-order mark, so the file holds only the
                                // encoded text.
                                var documenttobuffer = new UTF8Encoding().GetBytes(documenttoprint);
                                File.WriteAllBytes(sciezkaresultx, documenttobuffer);
                            }
                            catch (Exception ex)
                            {
                                // A failed write is only logged to the console, and the loop
                                // continues with the next row.
                                Console.WriteLine(ex.ToString());
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu " + SQLcmd, true);
                }
            }
        }
    }
}

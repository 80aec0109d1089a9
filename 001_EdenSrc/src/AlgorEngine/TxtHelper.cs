/*
 * In-memory text files keyed by an int number, filled piece by piece and then written to disk.
 * TxtOpen creates or empties the line list for a number. TxtWrite extends the last line and
 * TxtWriteLn adds a new one. The TxtSave overloads write each list entry as one line, and TxtSaveD
 * first lets the user pick the target in a save dialog. The short overloads use number 0. Writing
 * or saving a number that was never opened only shows an error.
 */
namespace Eden.Src.AlgorEngine
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using Eden.Src.Fiscal;
    using Eden.Src.Gui.Dialogs;
    using Eden.Src.Sql;
    using System.Windows.Forms;

    public static class TxtHelper
    {
        /// <summary>
        /// Shared by every caller in the process, so callers that use the same number write into
        /// the same list. Saving leaves the list in place; its content stays until TxtOpen empties
        /// it.
        /// </summary>
        private static readonly IDictionary<int, List<string>> Files = new Dictionary<int, List<string>>();

        public static void TxtOpen(int nrPliku = 0)
        {
            List<string> file;
            if (Files.TryGetValue(nrPliku, out file))
            {
                // Opening a number that already exists empties its list instead of replacing it.
                file.Clear();
                return;
            }
            file = new List<string>();
            Files.Add(nrPliku, file);
        }

        public static void TxtWrite(int nrPliku, string text, string sub1, string sub2)
        {
            TxtWrite(nrPliku, text.Replace(sub1, sub2));
        }

        /// <summary>
        /// Continues the current last line without a break; on an empty list the text becomes the
        /// first line. For example, TxtWrite("a"), then TxtWriteLn("b"), then TxtWrite("c") leaves
        /// the lines "a" and "bc".
        /// </summary>
        public static void TxtWrite(int nrPliku, string text)
        {
            List<string> file;
            if (Files.TryGetValue(nrPliku, out file))
            {
                if (file.Count > 0)
                {
                    file[file.Count - 1] += text;
                }
                else
                {
                    file.Add(text);
                }
                return;
            }
            Messages.ShowError("Plik " + nrPliku + " nie zostal otwarty, uzyj TxtOpen(" + nrPliku);
        }

        public static void TxtWrite(string text)
        {
            TxtWrite(0, text);
        }

        public static void TxtWriteLn(int nrPliku, string text)
        {
            List<string> file;
            if (Files.TryGetValue(nrPliku, out file))
            {
                file.Add(text);
                return;
            }
            Messages.ShowError("Plik " + nrPliku + " nie zostal otwarty, uzyj TxtOpen(" + nrPliku);
        }

        public static void TxtWriteLn(string text)
        {
            TxtWriteLn(0, text);
        }

        public static void TxtSave(int nrPliku, int path, string fileName, string extension)
        {
            using (IDbCommand cmd = DbFactory.GetCommand("SELECT path from ik_path where lp=:lp"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("lp", path));
                // Looks up the numeric path id in table ik_path. A missing row or NULL path
                // becomes an empty string, which the main overload turns into "\", a path at the
                // root of the current drive.
                var pathStr = Convert.ToString(cmd.ExecuteScalar());
                if (string.IsNullOrEmpty(pathStr))
                {
                    pathStr = string.Empty;
                }
                TxtSave(nrPliku, pathStr, fileName, extension, 0);
            }
        }

        public static void TxtSave(int path, string fileName)
        {
            TxtSave(0, path, fileName, string.Empty);
        }

        public static void TxtSave(int nrPliku, int path, string fileName)
        {
            TxtSave(nrPliku, path, fileName, string.Empty);
        }

        public static void TxtSave(int path, string fileName, string extension)
        {
            TxtSave(0, path, fileName, extension);
        }

        public static void TxtSave(int nrPliku, string path, string fileName, string extension, int encoding)
        {
            List<string> file;
            if (Files.TryGetValue(nrPliku, out file))
            {
                // Adds a trailing backslash if missing, so "C:\out" and "C:\out\" both lead to
                // C:\out\ followed by the file name.
                if (!path.EndsWith("\\", StringComparison.Ordinal))
                {
                    path += "\\";
                }
                try
                {
                    var fullPath = path + fileName;
                    if (!string.IsNullOrEmpty(extension))
                    {
                        // The leading dot is optional: "txt" and ".txt" both give name.txt. An
                        // empty extension leaves the file name as given.
                        if (!extension.StartsWith("."))
                        {
                            extension = "." + extension;
                        }
                        fullPath += extension;
                    }

                    // FileMode.Create overwrites an existing file. The encoding number is resolved
                    // by EdenEncoding.GetEdenEncoding.
                    using (var fs = new FileStream(fullPath, FileMode.Create, FileAccess.ReadWrite))
                    {
                        using (var sw = new StreamWriter(fs, EdenEncoding.GetEdenEncoding(encoding)))
                        {
                            file.ForEach(sw.WriteLine);
                            sw.Flush();
                            sw.Close();
                            fs.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // I/O errors are shown to the user and not rethrown, so callers get no signal
                    // that saving failed.
                    Messages.ShowError(ex.Message, ex);
                }
                return;
            }
            Messages.ShowError("Plik " + nrPliku + " nie zostal otwarty, uzyj TxtOpen(" + nrPliku);
        }

        public static void TxtSave(string path, string fileName)
        {
            TxtSave(0, path, fileName, string.Empty, 0);
        }

        public static void TxtSave(string path, string fileName, string extension)
        {
            TxtSave(0, path, fileName, extension, 0);
        }

        public static void TxtSaveD(int numerPliku, string path, string fileName, string extension, string filter)
        {
            TxtSaveD(numerPliku, path, fileName, extension, filter, 0);
        }

        public static void TxtSaveD(int numerPliku, string path, string fileName, string extension, string filter, int encoding)
        {
            // Demo builds stop here, before the dialog opens and before anything is written.
            if (Program.Demo)
            {
                Messages.ShowMessage("W wersji DEMO korzystanie z formatu TXT jest zablokowane");
                return;
            }

            using (var saveF = new SaveFileDialog
            {
                //Ustawiamy domyślne rozszerzenie
                DefaultExt = extension,
                //Ustawiamy scieżkę
                InitialDirectory = path,
                //Ustawiamy nazwę pliku
                FileName = fileName,
                //Ustawiamy filtr
                Filter = filter,
            })

            if (saveF.ShowDialog() == DialogResult.OK)
            {
                // The chosen path is split into folder, name and extension (dot included) and
                // joined again by TxtSave. For example, C:\out\report.csv gives C:\out, report and
                // .csv. Cancelling the dialog writes nothing.
                var file = saveF.FileName;
                var dir = Path.GetDirectoryName(file);
                var name = Path.GetFileNameWithoutExtension(file);
                var ext = Path.GetExtension(file);
                TxtSave(numerPliku, dir, name, ext, encoding);
            }
        }

        public static void TxtSaveD(string path, string fileName, string extension, string filter)
        {
            TxtSaveD(0, path, fileName, extension, filter, 0);
        }

        public static void TxtSaveD(string path, string fileName, string extension, string filter, int encoding)
        {
            TxtSaveD(0, path, fileName, extension, filter, encoding);
        }
    }
}

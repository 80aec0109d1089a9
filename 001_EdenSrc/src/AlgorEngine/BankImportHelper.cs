using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Eden.Src.AlgorRuntime;
using Eden.Src.Fiscal;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// "Import z pliku do pg txt wg parametrow id_bank": the text of a bank statement file (MT940
    /// and the like) is loaded line by line into the database for the bank account id_sl_bank,
    /// where the database function of the import (modulf1.mt940) parses it. The scripts clear the
    /// account's rows before and run the function only when this returns true.
    /// The table of the raw lines is not named anywhere in the code: it is taken to be
    /// ks_bank_txt (id_sl_bank, lp, linia), one row per line in file order.
    /// </summary>
    public static class BankImportHelper
    {
        /// <summary>The file's encoding is the bank's import setting (ks_import.kodowanie; none: 4, ISO-8859-2).</summary>
        public static bool BankImportTxt(string filePath, long idSlBank)
        {
            int encoding = 4;
            using (IDbCommand cmd = DbFactory.GetCommand("SELECT kodowanie FROM ks_import WHERE id_sl_bank = :id_sl_bank AND kodowanie IS NOT NULL LIMIT 1"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_sl_bank", idSlBank));
                object o = cmd.ExecuteScalar();
                if (o != null && o != DBNull.Value)
                    encoding = Convert.ToInt32(o);
            }
            return Import(filePath, idSlBank, encoding, null);
        }

        /// <summary>The file in the given encoding (EdenEncoding numbers); the file read is left in MyFile/MyPath/MyPathFile.</summary>
        public static bool BankImportTxt(IAlgorRuntime runtime, string filePath, long idSlBank, int encoding)
        {
            return Import(filePath, idSlBank, encoding, runtime);
        }

        private static bool Import(string filePath, long idSlBank, int encoding, IAlgorRuntime runtime)
        {
            // An empty path, or one that names no file, lets the user choose the file.
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                using (var opener = new OpenFileDialog { Filter = "Wyciągi bankowe (*.sta;*.mt940;*.txt)|*.sta;*.mt940;*.txt|Pliki wszystkie (*.*)|*.*" })
                {
                    if (!string.IsNullOrEmpty(filePath) && Directory.Exists(Path.GetDirectoryName(filePath) ?? ""))
                        opener.InitialDirectory = Path.GetDirectoryName(filePath);
                    if (opener.ShowDialog() != DialogResult.OK)
                        return false;
                    filePath = opener.FileName;
                }
            }
            if (runtime != null)
                IOHelper.MyPathMyFile(runtime, filePath);
            try
            {
                string[] lines = File.ReadAllLines(filePath, EdenEncoding.GetEdenEncoding(encoding));
                using (IDbCommand cmd = DbFactory.GetCommand("INSERT INTO ks_bank_txt (id_sl_bank, lp, linia) VALUES (:id_sl_bank, :lp, :linia)"))
                {
                    for (int i = 0; i < lines.Length; i++)
                    {
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id_sl_bank", idSlBank));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("lp", i + 1));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("linia", lines[i]));
                        cmd.ExecuteNonQuery();
                    }
                }
                return lines.Length > 0;
            }
            catch (Exception ex)
            {
                Messages.ShowError(ex.Message, "Błąd przy imporcie pliku " + filePath, true);
                return false;
            }
        }
    }
}

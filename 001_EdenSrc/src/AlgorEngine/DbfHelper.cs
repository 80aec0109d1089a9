/*
 * Loads tables read through OLE DB (dBase, Paradox, Excel, text and other formats) into the
 * runtime's DTV store, and writes a database table out as a dBase III file. PathDbfToDtv reads
 * every file matching a name mask in a folder and its immediate subfolders, and DbfToDtv reads one
 * file. Both work the same way: they drop the existing DTV entry for keyT, choose connection
 * properties from rodzajTabeli, fill a DataSet and clean up each cell. Each row is stored under a
 * running index, with keyT and that index placed in front of the column values. ExportDBF reads
 * the column layout of tName from iksys.tabela_struct, creates a matching dBase table and then
 * inserts the rows one statement at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Eden.Src.AlgorRuntime;
using Eden.Src.Fiscal;
using Eden.Src.Gui.Dialogs;

using static Eden.Src.Sql.DbFactory;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Klasa helper dla funkcji związanych z plikami dbf.
    /// </summary>
    public static class DbfHelper
    {
        /// <summary>
        /// Wczytuje źródła danych z rozszerzenia dbf do dtv.
        /// </summary>        
        /// <param name="path">folder z plikami do wczytania (jesli nie podano to bedzie wywolane okno wyboru folderu; wczytane zostana wszytkie pliki ktore zawieraja maske .rrmmfilename.dbf)</param> 
        /// <param name="keyT">źródło danych które chcemy zastąpić</param>
        /// <param name="rodzajTabeli">Rodzaj tabeli do wczytania</param>
        /// <param name="encoding">Rodzaj znaków - ustawiony w panelu</param>
        /// <param name="formatdat">format daty wkluczania do pliku</param>
        public static int PathDbfToDtv(IAlgorRuntime runtime, string path, string keyT, int rodzajTabeli, int encoding, string formatdat, string rrmmDbf, string orderBy, string where, bool changeName)
        {
            // The old entry for keyT is removed before anything is checked. Every early return of
            // 0 therefore leaves keyT absent from dtv, and a load that finds no rows leaves it
            // absent as well.
            IDictionary<string, IDictionary<string, object[]>> dtv = runtime.ReadDtv();
            if (dtv.ContainsKey(keyT))
                dtv.Remove(keyT);

            // The mask is checked before any dialog is shown, so an empty mask stops the import
            // without opening the folder picker.
            if (String.IsNullOrEmpty(rrmmDbf))
            {
                Messages.ShowError("Podana maska pliku jest pusta. Skontaktuj sie z serwisem.", "Komunikat", true);
                return 0;
            }

            // Only an exactly empty path opens the folder picker. A path passed in is used as
            // given and skips the existence check below.
            if (path == "")
            {
                FolderBrowserDialog openFile = new FolderBrowserDialog();

                if (openFile.ShowDialog() != DialogResult.OK)
                    return 0;

                path = openFile.SelectedPath;
                if (!Directory.Exists(path))
                {
                    Messages.ShowMessage("Folder >>" + path + "<< nie został odnaleziony.", "Komunikat", MessageBoxButtons.OK);
                    return 0;
                }
            }

            // The search pattern is "*" + mask + ".DBF". For mask "X1" it matches "AX1.DBF" in the
            // folder itself, and the next line adds matches from each direct subfolder only, not
            // from deeper levels.
            List<string> files = Directory.GetFiles(path, String.Format("*{0}.DBF", rrmmDbf)).ToList();
            files.AddRange(Directory.GetDirectories(path, "*").SelectMany(pathOne => Directory.GetFiles(pathOne, String.Format("*{0}.DBF", rrmmDbf))));


            string odswiez;
            // Maps the table kind to the Extended Properties suffix that is appended to the Jet
            // connection string. Kind 20 uses the other provider, and its value here is never
            // appended. Any other number, such as 16 to 19 or 21, returns 0 before a file is
            // opened, after keyT has already been removed.
            switch (rodzajTabeli)
            {
                case 0:
                    odswiez = ";Extended Properties=dBase III;";
                    break;
                case 1:
                    odswiez = ";Extended Properties=dBASE IV;";
                    break;
                case 2:
                    odswiez = ";Extended Properties=dBASE 5.0;";
                    break;
                case 3:
                    odswiez = ";Extended Properties=Paradox 3.x;";
                    break;
                case 4:
                    odswiez = ";Extended Properties=Paradox 4.x;";
                    break;
                case 5:
                    odswiez = ";Extended Properties=Paradox 5.x;";
                    break;
                case 6:
                    odswiez = ";Extended Properties=Excel 3.0;";
                    break;
                case 7:
                    odswiez = ";Extended Properties=Excel 4.0;";
                    break;
                case 8:
                    odswiez = ";Extended Properties=Excel 5.0;";
                    break;
                case 9:
                    odswiez = ";Extended Properties=Excel 97;";
                    break;
                case 10:
                    odswiez = ";Extended Properties=Excel 8.0;";
                    break;
                case 11:
                    odswiez = ";Extended Properties=HTML Import;";
                    break;
                case 12:
                    odswiez = ";Extended Properties=HTML Export;";
                    break;
                case 13:
                    odswiez = ";Extended Properties=Text;";
                    break;
                case 14:
                    odswiez = ";Extended Properties=ODBC;";
                    break;
                case 15:
                    odswiez = ";Extended Properties=HTML Export;";
                    break;
                case 20:
                    odswiez = "FoxPro";
                    break;
                default:
                    return 0;
            }

            // size counts rows across all files, so keys keep running from file to file. For
            // example, files with 3 and 2 rows give keys "0" to "4" and a return value of 5.
            // needInsert records whether the inner dictionary for keyT exists yet.
            int size = 0;
            bool needInsert = false;
            foreach (string file in files)
            {
                // A file is skipped when its upper-cased full path contains "KOPIA", which
                // includes folder names. The rename pass below applies the same test.
                if (file.ToUpper().Contains("KOPIA"))
                    continue;

                string directory = Path.GetDirectoryName(file);
                string fileName = Path.GetFileName(file);

                // These runtime variables are set again for each file before it is read, so after
                // the loop they describe the last file that was processed.
                runtime.DodajZmienna("MyOpenFile", fileName);
                IOHelper.MyPathMyFile(runtime, file);

                // String structure: ""directory"";Extended Properties=dBase III;
                System.Data.OleDb.OleDbConnection conSecond;
                // Only kind 20 reaches this branch. It uses the VFP provider with the folder as
                // data source and fixed dBase III properties, and the table is named by the file
                // name in the SELECT.
                if (rodzajTabeli > 19)
                {
                    conSecond = new System.Data.OleDb.OleDbConnection("Provider=VFPOLEDB.1;Data Source=" + directory + ";Persist Security Info=False;Extended Properties=dBase III;");
                }
                else
                {
                    // Budowanie connection stringa
                    System.Data.OleDb.OleDbConnectionStringBuilder ole2 = new System.Data.OleDb.OleDbConnectionStringBuilder();
                    // The builder yields the provider and data source. odswiez starts with ';', so
                    // appending it adds the Extended Properties pair to that string.
                    ole2.Provider = "Microsoft.Jet.OLEDB.4.0";
                    ole2.DataSource = directory;
                    conSecond = new System.Data.OleDb.OleDbConnection(ole2 + odswiez);
                }

                // where and orderBy are inserted into the query as raw SQL text. Whichever of them
                // is null or empty is left out, which gives four possible query shapes.
                string sqlDbfCommand2 = String.Format("SELECT * FROM {0} ", fileName);
                if (!String.IsNullOrEmpty(where) && !String.IsNullOrEmpty(orderBy))
                {
                    sqlDbfCommand2 = String.Format("SELECT * FROM {0} where {1} order by {2} ", fileName, where, orderBy);
                }
                else if (!String.IsNullOrEmpty(where))
                {
                    sqlDbfCommand2 = String.Format("SELECT * FROM {0} where {1} ", fileName, where);
                }
                else if (!String.IsNullOrEmpty(orderBy))
                {
                    sqlDbfCommand2 = String.Format("SELECT * FROM {0} order by {1} ", fileName, orderBy);
                }
                var dbfAdapter = new System.Data.OleDb.OleDbDataAdapter(sqlDbfCommand2, conSecond);
                DataSet tableDbf = new System.Data.DataSet();
                // Fill opens the closed connection itself and closes it again afterwards. The
                // query result is Tables[0].
                dbfAdapter.Fill(tableDbf);

                int kolumns = tableDbf.Tables[0].Columns.Count;
                Encoding targetEncoding = EdenEncoding.GetEdenEncoding(encoding);
                foreach (DataRow row in tableDbf.Tables[0].Rows)
                {
                    if (runtime.RunAbort)
                        break;

                    // Layout of each stored row: [0] is keyT, [1] is the row index as a string,
                    // and column a goes to slot a + 2.
                    object[] values = new object[kolumns + 2];

                    for (int a = 0; a < kolumns; a++)
                    {
                        // The branch is chosen by the CLR type name of the column as reported by
                        // the provider.
                        switch (tableDbf.Tables[0].Columns[a].DataType.ToString())
                        {
                            case "System.String":
                                String value;
                                value = row[a].ToString();

                                if (value.Length > 0)
                                {
                                    // Surrounding quotes are stripped first, and only when there
                                    // are at least two characters. After that, inner quotes become
                                    // \', ';' becomes ':' and '@' becomes '_'. For example,
                                    // "a;b@c" with its quotes becomes a:b_c.
                                    if (value.Length > 1 && value[0] == '"' && value[value.Length - 1] == '"')
                                        value = value.Substring(1, value.Length - 2);

                                    if (value.Contains("\""))
                                        value = value.Replace("\"", "\\'");

                                    if (value.Contains(";"))
                                        value = value.Replace(";", ":");

                                    if (value.Contains("@"))
                                        value = value.Replace("@", "_");

                                    // A value made only of whitespace becomes empty before it is
                                    // re-encoded.
                                    if (String.IsNullOrEmpty(value.Trim()))
                                        value = "";

                                    // Code 10 re-reads the text as windows-1250 bytes decoded as
                                    // ibm852. Other codes encode with the EdenEncoding result and
                                    // decode with the system default encoding.
                                    if (encoding == 10)
                                        value = Encoding.GetEncoding("ibm852").GetString(Encoding.GetEncoding("windows-1250").GetBytes(value));
                                    else
                                        value = Encoding.Default.GetString(targetEncoding.GetBytes(value));
                                }

                                // The stored text is trimmed, and the literal text "NULL" is
                                // turned into an empty string. The dynamic comparison sees a
                                // string, so it compares text.
                                values[(a + 2)] = value.Trim();

                                if ((dynamic)values[(a + 2)] == "NULL")
                                    values[(a + 2)] = String.Empty;
                                break;
                            // A DBNull cell prints as an empty string, so missing decimals become
                            // 0. Any other value is unboxed directly as a decimal.
                            case "System.Decimal":
                                values[(a + 2)] = (row[a].ToString() == "") ? Decimal.Zero : (decimal)row[a];
                                break;
                            case "System.Double":
                                // Doubles are turned into decimal through their current-culture
                                // text, with float style allowed so that exponents parse. For
                                // example, 1.5E3 becomes 1500. Empty cells become 0.
                                values[(a + 2)] = (row[a].ToString() == "") ? Decimal.Zero : decimal.Parse(row[a].ToString(), System.Globalization.NumberStyles.Float);
                                break;
                            case "System.Int16":
                                // Int16 values are stored as a boxed int, and empty cells become
                                // 0.
                                values[(a + 2)] = (row[a].ToString() == "") ? 0 : int.Parse(row[a].ToString());
                                break;
                            default:
                                // Dates, booleans and other types are stored as the provider
                                // returned them, and this can include DBNull.
                                values[(a + 2)] = row[a];
                                break;
                        }
                    }

                    // The key and values[1] are the same invariant string of the row counter taken
                    // before it is incremented. Because size only grows, keys never repeat.
                    string wiersz_nast = size.ToString(System.Globalization.CultureInfo.InvariantCulture);

                    values[0] = keyT;
                    values[1] = size.ToString(System.Globalization.CultureInfo.InvariantCulture);

                    size++;

                    // The first stored row creates the inner dictionary for keyT, and every later
                    // row is added to it.
                    if (needInsert)
                        dtv[keyT].Add(wiersz_nast, values);
                    else
                    {
                        needInsert = true;
                        dtv.Add(keyT, new Dictionary<string, object[]>() { { wiersz_nast, values } });
                    }
                }
            }

            // RunAbort only leaves the row loop of the current file. Later files are still opened
            // and filled, and the renaming still runs for every matched file, including those
            // whose rows were not stored.
            if (changeName)
            {
                foreach (string file in files)
                {
                    if (file.ToUpper().Contains("KOPIA"))
                        continue;

                    string directory = Path.GetDirectoryName(file);

                    string fileName = Path.GetFileName(file);
                    string ext = Path.GetExtension(file);

                    // Each file is renamed to the first free extension from .DB1 to .DB98. For
                    // example, A.DBF becomes A.DB2 when A.DB1 already exists. If all 98 names are
                    // taken, the file keeps its name.
                    for (int i = 1; i < 99; i++)
                    {
                        if (File.Exists(Path.Combine(directory, fileName.Replace(ext, ".DB" + i.ToString()))) == false)
                        {
                            File.Move(Path.Combine(directory, fileName), Path.Combine(directory, fileName.Replace(ext, ".DB" + i.ToString())));
                            break;
                        }
                    }
                }
            }

            // Returns the total number of rows stored across all files, or 0 when none were
            // stored.
            return size;
        }

        /// <summary>
        /// Wczytuje źródła danych z rozszerzenia dbf do dtv
        /// </summary>
        /// <param name="runtime">IAlgorRuntime</param>
        /// <param name="pathfile">nazwa pliku ktory chcemy wczytac (jesli nie podano to bedzie wywolane okno dialogowe pliku)</param> 
        /// <param name="keyT">Klucz DTV - tabela z wklejanymi danymi</param>
        /// <param name="rodzajTabeli">rodzaj tabeli/pliku</param>
        /// <param name="encoding">Rodzaj znaków - ustawiony w panelu</param>
        /// <param name="formatdat">format daty wkluczania do pliku</param>
        /// <return>Ilość wczytanych rekordów w dbf</return>
        public static int DbfToDtv(IAlgorRuntime runtime, string pathfile, string keyT, int rodzajTabeli, int encoding, string formatdat, string rrmmDbf, string orderBy, string where)
        {
            // As in the folder import, keyT is removed first, so a cancelled dialog or a rejected
            // file leaves keyT absent.
            IDictionary<string, IDictionary<string, object[]>> dtv = runtime.ReadDtv();
            if (dtv.ContainsKey(keyT))
                dtv.Remove(keyT);

            // An empty path opens a file picker filtered to DBF, TXT and XLS files. Cancelling it
            // returns 0.
            if (pathfile == "")
            {
                OpenFileDialog openFile = new OpenFileDialog()
                {
                    Filter = "Pliki DBF (*.dbf)|*.dbf|  Pliki TXT (*.txt)|*.txt| Pliki XLS (*.xls)|*.xls"
                };

                if (openFile.ShowDialog() != DialogResult.OK)
                    return 0;

                pathfile = openFile.FileName;
            }

            string directory = Path.GetDirectoryName(pathfile);
            string fileName = Path.GetFileName(pathfile);

            // The runtime variables are set before the mask check, so they name the file even when
            // it is rejected.
            runtime.DodajZmienna("MyOpenFile", fileName);
            IOHelper.MyPathMyFile(runtime, pathfile);

            // With a non-empty mask, the file name only has to contain it somewhere. For example,
            // mask "X1" accepts "AX1B.DBF".
            if (!String.IsNullOrEmpty(rrmmDbf) && fileName != null && !fileName.Contains(rrmmDbf))
            {
                Messages.ShowMessage("Wybrany plik " + fileName + " do dopisania nie jest poprawny. Ma byc zgodny z " + rrmmDbf, "Komunikat", MessageBoxButtons.OK);
                return 0;
            }

            // This is the same kind-to-properties mapping as the folder import, and any unlisted
            // kind returns 0.
            string odswiez;
            switch (rodzajTabeli)
            {
                case 0:
                    odswiez = ";Extended Properties=dBase III;";
                    break;
                case 1:
                    odswiez = ";Extended Properties=dBASE IV;";
                    break;
                case 2:
                    odswiez = ";Extended Properties=dBASE 5.0;";
                    break;
                case 3:
                    odswiez = ";Extended Properties=Paradox 3.x;";
                    break;
                case 4:
                    odswiez = ";Extended Properties=Paradox 4.x;";
                    break;
                case 5:
                    odswiez = ";Extended Properties=Paradox 5.x;";
                    break;
                case 6:
                    odswiez = ";Extended Properties=Excel 3.0;";
                    break;
                case 7:
                    odswiez = ";Extended Properties=Excel 4.0;";
                    break;
                case 8:
                    odswiez = ";Extended Properties=Excel 5.0;";
                    break;
                case 9:
                    odswiez = ";Extended Properties=Excel 97;";
                    break;
                case 10:
                    odswiez = ";Extended Properties=Excel 8.0;";
                    break;
                case 11:
                    odswiez = ";Extended Properties=HTML Import;";
                    break;
                case 12:
                    odswiez = ";Extended Properties=HTML Export;";
                    break;
                case 13:
                    odswiez = ";Extended Properties=Text;";
                    break;
                case 14:
                    odswiez = ";Extended Properties=ODBC;";
                    break;
                case 15:
                    odswiez = ";Extended Properties=HTML Export;";
                    break;
                case 20:
                    odswiez = "FoxPro";
                    break;
                default:
                    return 0;
            }
            // String structure: ""directory"";Extended Properties=dBase III;
            System.Data.OleDb.OleDbConnection conSecond;
            // Kind 20 uses the VFP provider, and the other kinds use Jet with the folder as the
            // data source.
            if (rodzajTabeli > 19)
            {
                conSecond = new System.Data.OleDb.OleDbConnection("Provider=VFPOLEDB.1;Data Source=" + directory + ";Persist Security Info=False;Extended Properties=dBase III;");
            }
            else
            {
                // Building connection string
                System.Data.OleDb.OleDbConnectionStringBuilder ole2 = new System.Data.OleDb.OleDbConnectionStringBuilder();
                ole2.Provider = "Microsoft.Jet.OLEDB.4.0";
                ole2.DataSource = directory;
                conSecond = new System.Data.OleDb.OleDbConnection(ole2 + odswiez);
            }

            // where and orderBy are inserted as raw SQL text, and empty ones are left out, as in
            // the folder import.
            string sqlDbfCommand2 = String.Format("SELECT * FROM {0} ", fileName);
            if (!String.IsNullOrEmpty(where) && !String.IsNullOrEmpty(orderBy))
            {
                sqlDbfCommand2 = String.Format("SELECT * FROM {0} where {1} order by {2} ", fileName, where, orderBy);
            }
            else if (!String.IsNullOrEmpty(where))
            {
                sqlDbfCommand2 = String.Format("SELECT * FROM {0} where {1} ", fileName, where);
            }
            else if (!String.IsNullOrEmpty(orderBy))
            {
                sqlDbfCommand2 = String.Format("SELECT * FROM {0} order by {1} ", fileName, orderBy);
            }
            var dbfAdapter = new System.Data.OleDb.OleDbDataAdapter(sqlDbfCommand2, conSecond);
            DataSet tableDbf = new System.Data.DataSet();
            // Fill opens and closes the connection on its own, and the rows are read from
            // Tables[0].
            dbfAdapter.Fill(tableDbf);

            // size gives both the row keys and the returned count. needInsert shows whether the
            // inner dictionary exists.
            int size = 0;
            bool needInsert = false;

            int kolumns = tableDbf.Tables[0].Columns.Count;
            Encoding targetEncoding = EdenEncoding.GetEdenEncoding(encoding);
            // Setting RunAbort stops at the next row, and the rows stored up to then stay in dtv.
            foreach (DataRow row in tableDbf.Tables[0].Rows)
            {
                if (runtime.RunAbort)
                    break;

                // The row layout matches the folder import: keyT, the index text, and then the
                // columns from slot 2.
                object[] values = new object[kolumns + 2];

                for (int a = 0; a < kolumns; a++)
                {
                    switch (tableDbf.Tables[0].Columns[a].DataType.ToString())
                    {
                        case "System.String":
                            String value;
                            value = row[a].ToString();

                            // For non-empty text, quotes become \' and ';' becomes ':'. Unlike the
                            // folder import, '@' is kept.
                            if (value.Length > 0)
                            {
                                if (value.Contains("\""))
                                    value = value.Replace("\"", "\\'");

                                if (value.Contains(";"))
                                    value = value.Replace(";", ":");

                                if (value[0] == '"' && value[value.Length - 1] == '"')
                                    value = value.Substring(1, value.Length - 2);

                                // A value made only of whitespace becomes empty, and then code 10
                                // or the EdenEncoding conversion is applied as in the folder
                                // import.
                                if (String.IsNullOrEmpty(value.Trim()))
                                    value = "";

                                if (encoding == 10)
                                    value = Encoding.GetEncoding("ibm852").GetString(Encoding.GetEncoding("windows-1250").GetBytes(value));
                                else
                                    value = Encoding.Default.GetString(targetEncoding.GetBytes(value));
                            }

                            values[(a + 2)] = value.Trim();

                            // The trimmed text "NULL" is stored as an empty string.
                            if ((dynamic)values[(a + 2)] == "NULL")
                                values[(a + 2)] = String.Empty;
                            break;
                        case "System.Decimal":
                            // Empty text, which is what DBNull gives, becomes 0. Other values are
                            // unboxed directly as decimal.
                            decimal val_decim = (row[a].ToString() == "") ? Decimal.Zero : (decimal)row[a];
                            values[(a + 2)] = val_decim;
                            break;
                        case "System.Double":
                            // The double is read back from its current-culture text into a
                            // decimal, and empty cells become 0.
                            decimal val_double = (row[a].ToString() == "") ? Decimal.Zero : decimal.Parse(row[a].ToString());
                            values[(a + 2)] = val_double;
                            break;
                        case "System.Int16":
                            // The short value is widened to a boxed int, and empty cells become 0.
                            Int32 val_int = (row[a].ToString() == "") ? 0 : int.Parse(row[a].ToString());
                            values[(a + 2)] = val_int;
                            break;
                        default:
                            values[(a + 2)] = row[a];
                            break;
                    }
                }

                // The key and the index in values[1] are the invariant text of the counter before
                // it is incremented.
                string wiersz_nast = size.ToString(System.Globalization.CultureInfo.InvariantCulture);

                values[0] = keyT;
                values[1] = size.ToString(System.Globalization.CultureInfo.InvariantCulture);

                size++;

                // The first row creates the inner dictionary for keyT, and later rows are added to
                // it.
                if (needInsert)
                    dtv[keyT].Add(wiersz_nast, values);
                else
                {
                    needInsert = true;
                    dtv.Add(keyT, new Dictionary<string, object[]>() { { wiersz_nast, values } });
                }
            }

            // Returns the number of rows stored from the single file.
            return size;
        }

        /// <summary>
        /// Writes table tName to a dBase III file at filePath. Structure-read errors are shown and
        /// the method goes on. A failing CREATE TABLE is rethrown. A failing row copy is shown and
        /// returns false.
        /// </summary>
        public static bool ExportDBF(string tName, string filePath)
        {
            // An existing file is deleted first so that CREATE TABLE can create it again.
            if (File.Exists(filePath) == true)
            {
                File.Delete(filePath);
            }

            string dbfName, dbfPath;
            // The file path is split into a table name and a folder. The folder becomes the Jet
            // data source, and the name is used in the SQL statements.
            IOHelper.GetFileNameAndPath(filePath, out dbfName, out dbfPath);

            System.Data.OleDb.OleDbConnection obj_OleDbConnection = new System.Data.OleDb.OleDbConnection(
                string.Format("Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0}; Extended Properties=DBASE III;", dbfPath));
            string sql = string.Format("Create Table {0} ( ", dbfName);            
            // Reads the column layout of tName. Single quotes are doubled so the name fits inside
            // the SQL literal, and a null name becomes empty.
            using (var commandStruct = GetCommand(string.Format(" select name,type,length,scale,not_null,def from iksys.tabela_struct('{0}'::text) x(lp smallint,name text,type text,length integer,scale integer,not_null boolean,def text) ", (tName ?? String.Empty).Replace("'", "''"))))
            {
                var adapterStruct = GetDataAdapter(commandStruct);

                try
                {
                    System.Data.DataTable tableStruct = new System.Data.DataTable(tName);
                    adapterStruct.Fill(tableStruct);

                    if (tableStruct.Rows.Count > 0)
                    {
                        int i = 0;
                        foreach (System.Data.DataRow myRowPad in tableStruct.Rows)
                        {
                            // A column named "id" is left out of the dBase table but is still
                            // counted in i. i is compared with the row count to decide when to
                            // close the column list.
                            if (myRowPad[0].ToString() == "id")
                            {
                                i++;
                            }
                            else
                            {
                                // Type mapping: varchar and unknown types keep the form name
                                // type(length). numeric becomes Numeric(length,scale). int2, int4
                                // and int8 become Numeric(length,0). bool becomes char(5), which
                                // fits the text "False".
                                switch (myRowPad[1].ToString())
                                {
                                    case "varchar":
                                        sql = sql + myRowPad[0] + " " + myRowPad[1] + "(" + myRowPad[2]
                                           + ")";
                                        break;
                                    case "numeric":
                                        sql = sql + myRowPad[0] + " Numeric(" + myRowPad[2] + "," + myRowPad[3] + ")";
                                        break;
                                    case "int8":
                                        sql = sql + myRowPad[0] + " Numeric(" + myRowPad[2] + ",0)";
                                        break;
                                    case "int4":
                                        sql = sql + myRowPad[0] + " Numeric(" + myRowPad[2] + ",0)";
                                        break;
                                    case "int2":
                                        sql = sql + myRowPad[0] + " Numeric(" + myRowPad[2] + ",0)";
                                        break;
                                    case "bool":
                                        sql = sql + myRowPad[0] + " char(5)";
                                        break;
                                    default:
                                        sql = sql + myRowPad[0] + " " + myRowPad[1] + "(" + myRowPad[2]
                                           + ")";
                                        break;
                                }

                                i++;
                                // For example, columns a varchar 10 and b numeric 8,2 give "Create
                                // Table T ( a varchar(10), b Numeric(8,2)) ".
                                if (tableStruct.Rows.Count == i) sql = sql + ") ";
                                else sql = sql + ", ";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A structure error is only shown, so execution continues with whatever CREATE
                    // statement was built up to that point.
                    Messages.ShowError(ex.Message, ex, true);
                }
                finally
                {
                    adapterStruct.Dispose();
                }
            }

            // The connection is opened explicitly and stays open for all the inserts. If CREATE
            // TABLE fails, it is closed and the exception goes back to the caller.
            System.Data.DataSet dataSet = new System.Data.DataSet();
            try
            {
                obj_OleDbConnection.Open();
                var dbfAdapter = new System.Data.OleDb.OleDbDataAdapter(sql, obj_OleDbConnection);
                dbfAdapter.Fill(dataSet);
            }
            catch
            {
                obj_OleDbConnection.Close();
                throw;
            }

            string sql2 = string.Format("Insert Into {0} Values ( ", dbfName);
            // The table name is inserted into this query unquoted.
            using (var commandWD = GetCommand(string.Format("SELECT * FROM {0}", tName)))
            {
                var adapterWD = GetDataAdapter(commandWD);

                try
                {
                    System.Data.DataTable tableWD = new System.Data.DataTable(tName);
                    adapterWD.Fill(tableWD);

                    if (tableWD.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow myRow in tableWD.Rows)
                        {
                            string insert_sql = sql2;
                            // Column 0 of each source row is skipped, and values are written by
                            // position. The source columns after the first must therefore match
                            // the order of the created columns.
                            for (int k = 0; k < myRow.ItemArray.Length - 1; k++)
                            {
                                System.Object row_val = myRow[k + 1];
                                Type col_type = myRow.Table.Columns[k + 1].DataType;
                                // Strings, booleans and dates are quoted with inner quotes
                                // doubled, and null becomes ''. Other types are written as
                                // invariant-culture numbers, and null becomes 0. For example, a
                                // row (7, "a'b", 12.5) gives "Insert Into T Values ( 'a''b' , 12.5
                                // ) ;".
                                if (col_type == typeof(string) || col_type == typeof(bool) || col_type == typeof(DateTime))
                                {
                                    if (row_val == System.DBNull.Value) row_val = "";
                                    string text_val = Convert.ToString(row_val).Replace("'", "''");
                                    if (k == myRow.ItemArray.Length - 1 - 1)
                                        insert_sql = insert_sql + "'" + text_val + "' ) ;";
                                    else
                                        insert_sql = insert_sql + "'" + text_val + "' , ";
                                }
                                else
                                {
                                    if (row_val == System.DBNull.Value) row_val = 0;
                                    string num_val = Convert.ToString(row_val, System.Globalization.CultureInfo.InvariantCulture);
                                    if (k == myRow.ItemArray.Length - 1 - 1)
                                        insert_sql = insert_sql + num_val + " ) ;";
                                    else
                                        insert_sql = insert_sql + num_val + " , ";
                                }
                            }

                            // Each insert is run through its own adapter Fill on the connection
                            // that is already open.
                            var dbfA = new System.Data.OleDb.OleDbDataAdapter(insert_sql, obj_OleDbConnection);
                            dbfA.Fill(dataSet);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The first failing insert stops the copy and returns false. Rows inserted
                    // before it stay in the file, and the finally block closes the connection in
                    // either case.
                    Messages.ShowError(ex.Message, ex, true);
                    return false;
                }
                finally
                {
                    adapterWD.Dispose();
                    obj_OleDbConnection.Close();
                }
            }

            // True means every row was inserted, although a structure-read error may already have
            // been shown.
            return true;
        }
    }
}

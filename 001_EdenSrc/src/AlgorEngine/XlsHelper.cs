/*
 * Moves data between Excel workbooks (through Syncfusion XlsIO), the SQL database and the script
 * runtime. On the import side, the open routines load one worksheet's used range into the shared
 * excelImportDataTable. XlsRead, XlsColumnCount and XlsRowCount then read that table, converting
 * the columns named by XlsSetDateColumns and XlsSetNumberColumns, until XlsClose or an importer
 * disposes it. On the export side, OpenExcel pages a query result through a server-side cursor
 * into sheets, ExportXls2 writes the visible rows of a control panel's grid, and ExportReport
 * hands off to SpreadsheetExportHelper. All state is static: fileNameExcel and application
 * remember the last opened file and engine so that XlsSheet and XlsSheetName can reopen it, which
 * means one of the open methods must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Syncfusion.XlsIO;
using Eden.Src.Gui.Controls;
using Eden.Src.AlgorRuntime;
using System.Diagnostics;
using Eden.Src.MyGraphics;
using Eden.Src.Sql;
using Eden.Src.Gui;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Utils;
using Eden.Src.Utils.DataSource;
using Eden.Src.Utils.Export;
using System.Data.SqlTypes;
using Syncfusion.Windows.Forms.Grid;


namespace Eden.Src.AlgorEngine
{
    //-------------------------------------------------------------------+
    // 12-2013 EXCEL
    //-------------------------------------------------------------------+
    public static class XlsHelper
    {
        /// <summary>
        /// Worksheet loaded by the last open or import call, with its first used row taken as
        /// column names. Indexes here are 0-based, while XlsRead takes 1-based ones. The field is
        /// null before any load and after XlsClose, and XlsColumnCount and XlsRowCount report that
        /// state as -1.
        /// </summary>
        private static DataTable excelImportDataTable;
        /// <summary>
        /// 1-based column numbers that XlsRead converts to DateTime. Each XlsSetDateColumns call
        /// replaces the whole list. It stays null until first set, and XlsClose does not clear it,
        /// so it carries over to the next file.
        /// </summary>
        private static List<int> dateTimeColumns;
        /// <summary>
        /// 1-based column numbers that XlsRead converts to int or decimal. Each XlsSetNumberColumns
        /// call replaces the list. In XlsRead this list is checked before the date list, so a
        /// column in both is treated as numeric.
        /// </summary>
        private static List<int> numberColumns;

        /// <summary>
        /// Excel application of the engine most recently created by an open method. XlsSheet and
        /// XlsSheetName reuse it to reopen fileNameExcel, so both depend on an earlier open having
        /// set this field and the path together.
        /// </summary>
        private static IApplication application;
        /// <summary>
        /// Full path of the last workbook opened. An empty string means nothing has been opened,
        /// and XlsSheet checks for exactly that before reopening.
        /// </summary>
        private static string fileNameExcel = "";

        /// <summary>
        /// Returns an open workbook for pathName when that file exists; otherwise it shows a file
        /// dialog filtered to xlsx, xls and ods. Either way it stores the path in fileNameExcel and
        /// publishes the FileName, DirectoryName and MyOpenFile runtime variables before calling
        /// Open, so those variables are set even if opening later fails. Errors are shown to the
        /// user and give null, and a cancelled dialog also ends in null.
        /// </summary>
        public static IWorkbook OpenExcelSzablonWorkBook(IAlgorRuntime runtime, string pathName)
        {
            if (!string.IsNullOrEmpty(pathName) && File.Exists(pathName))
            {
                try
                {
                    fileNameExcel = pathName;

                    runtime.DodajZmienna("FileName", Path.GetFileName(pathName));
                    runtime.DodajZmienna("DirectoryName", Path.GetDirectoryName(pathName));
                    fileNameExcel = pathName;
                    runtime.DodajZmienna("MyOpenFile", pathName);
                    IOHelper.MyPathMyFile(runtime, pathName);
                    application = new ExcelEngine().Excel;
                    // GetExtension includes the dot, so "report.xlsx" gives ".xlsx" and switches
                    // to the Excel2013 format, while "report.xls" and "report.ods" keep the engine
                    // default.
                    if (Path.GetExtension(fileNameExcel).Contains("xlsx"))
                    {
                        application.DefaultVersion = ExcelVersion.Excel2013;
                    }

                    // The workbook stays open and tied to the shared application. The caller owns
                    // it and must close it, as OpenExcelSzablon does after saving.
                    return application.Workbooks.Open(pathName);
                }
                catch (Exception exception)
                {
                    Messages.ShowError("Błąd przy czytaniu pliku .xls", exception);
                }
            }
            else
            {
                try
                {
                    var ofd = new OpenFileDialog() { Title = "Wskaż plik do importu", Filter = "Pliki Excel(*.xlsx, *.xls, *.ods)|*.xlsx;*.xls;*.ods" };

                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        string pathName2 = ofd.FileName;

                        fileNameExcel = ofd.FileName;
                        runtime.DodajZmienna("FileName", Path.GetFileName(ofd.FileName));
                        runtime.DodajZmienna("DirectoryName", Path.GetDirectoryName(ofd.FileName));
                        fileNameExcel = pathName2;
                        runtime.DodajZmienna("MyOpenFile", pathName2);
                        IOHelper.MyPathMyFile(runtime, ofd.FileName);

                        // In the dialog branch, the current culture's decimal separator is set to
                        // a comma only while the chosen file is opened. The finally block puts it
                        // back even when Open throws, before the outer catch shows the error.
                        string currentDecimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                        Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ",";
                        try
                        {
                            application = new ExcelEngine().Excel;
                            if (Path.GetExtension(fileNameExcel).Contains("xlsx"))
                            {
                                application.DefaultVersion = ExcelVersion.Excel2013;
                            }

                            return application.Workbooks.Open(pathName2);
                        }
                        finally
                        {
                            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = currentDecimalSeparator;
                        }
                    }
                    
                    IApplication newApplication = new ExcelEngine().Excel;
                    fileNameExcel = pathName;
                    if (Path.GetExtension(fileNameExcel).Contains("xlsx"))
                    {
                        newApplication.DefaultVersion = ExcelVersion.Excel2013;
                    }

                    newApplication.Workbooks.Create(3);
                    
                }
                catch (Exception exception)
                {
                    Messages.ShowError("Błąd przy czytaniu pliku .xls", exception);
                }
            }
            return null;
        }

        /// <summary>
        /// Fills a template workbook from the rows of the SQL text in select, then saves it over
        /// the opened file and launches it. Each row supplies seven columns read by position: sheet
        /// index, value type, cell address, value, formula, style and colour. All of them are read
        /// as text, so the query must return at least seven columns.
        /// </summary>
        public static void OpenExcelSzablon(IAlgorRuntime runtime, string pathName, string select)
        {
            IWorkbook workbook = OpenExcelSzablonWorkBook(runtime, pathName);
            if (workbook != null)
            {
                // When the template came from the file dialog, pathName is still empty or invalid.
                // Switching to fileNameExcel makes the save go to the file actually opened.
                pathName = fileNameExcel;

                // The select string is executed as given, with no parameters, so it must be a
                // complete query.
                using (IDbCommand cmd = DbFactory.GetCommand(@select))
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string index = reader[0].ToString();
                            string type = reader[1].ToString();
                            string pos = reader[2].ToString();
                            string val = reader[3].ToString();
                            string formula = reader[4].ToString();
                            string style = reader[5].ToString();
                            string font = reader[6].ToString();


                            int indexWorkSheet;
                            // Rows whose sheet index does not parse as an int, or is not below the
                            // workbook's sheet count, are skipped without any message.
                            if (int.TryParse(index, out indexWorkSheet))
                                if (indexWorkSheet < workbook.Worksheets.Count)
                                {

                                    // Type "N" writes a number only when the value parses as a
                                    // double under the current culture; otherwise the cell is left
                                    // unchanged. Any other type writes the value as text, so "N"
                                    // with "abc" writes nothing, while "T" with "abc" writes
                                    // "abc".
                                    if (type == "N")
                                    {
                                        double vald;
                                        if (double.TryParse(val, out vald))
                                            workbook.Worksheets[indexWorkSheet].Range[pos].Number = vald;
                                    }
                                    else
                                    {
                                        workbook.Worksheets[indexWorkSheet].Range[pos].Text = val;
                                    }

                                    // The formula is set after the value, so a row carrying both
                                    // ends with the formula in the cell.
                                    if (!string.IsNullOrEmpty(formula))
                                        workbook.Worksheets[indexWorkSheet].Range[pos].Formula = formula;

                                    // The style has the form "font|size|flags". For example,
                                    // "Arial|10|4" sets font Arial, size 10, bold and italic.
                                    // Flags are read only when the size parses. Flag 1 sets bold,
                                    // 2 sets italic, 4 sets both, and any other number changes
                                    // neither.
                                    if (!string.IsNullOrEmpty(style) && style.Split('|').Count() > 0)
                                    {

                                        workbook.Worksheets[indexWorkSheet].Range[pos].CellStyle.Font.FontName = style.Split('|')[0];
                                        if (style.Split('|').Count() > 1)
                                        {
                                            double sizeFont;
                                            if (double.TryParse(style.Split('|')[1], out sizeFont))
                                            {
                                                workbook.Worksheets[indexWorkSheet].Range[pos].CellStyle.Font.Size = sizeFont;
                                                if (style.Split('|').Count() > 2)
                                                {
                                                    int bi;
                                                    if (int.TryParse(style.Split('|')[2], out bi))
                                                    {
                                                        if (bi == 1)
                                                            workbook.Worksheets[indexWorkSheet].Range[pos].CellStyle.Font.Bold = true;
                                                        if (bi == 2)
                                                            workbook.Worksheets[indexWorkSheet].Range[pos].CellStyle.Font.Italic = true;

                                                        if (bi == 4)
                                                        {
                                                            workbook.Worksheets[indexWorkSheet].Range[pos].CellStyle.Font.Bold = true;
                                                            workbook.Worksheets[indexWorkSheet].Range[pos].CellStyle.Font.Italic = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // This column must split into exactly three parts, such as
                                    // "255|200|0". Those parts become the cell's fill colour
                                    // through CellStyle.Color, not the font colour. A part that
                                    // does not parse as an int leaves the colour unchanged, and
                                    // FromArgb throws for components outside 0–255.
                                    if (!string.IsNullOrEmpty(font) && font.Split('|').Count() == 3)
                                    {
                                        int rgb1, rgb2, rgb3;
                                        if (int.TryParse(font.Split('|')[0], out rgb1)
                                            && int.TryParse(font.Split('|')[1], out rgb2)
                                            && int.TryParse(font.Split('|')[2], out rgb3))
                                        {
                                            workbook.Worksheets[indexWorkSheet].Range[pos].CellStyle.Color =
                                                System.Drawing.Color.FromArgb(rgb1, rgb2, rgb3);
                                        }
                                    }
                                }

                        }
                    }
                }

                // If saving fails, the workbook is closed after the error is shown and the file is
                // not launched.
                try
                {
                    workbook.SaveAs(pathName);
                }
                catch (Exception exception)
                {
                    Messages.ShowError("Błąd przy zapisie pliku .xls", exception);
                    workbook.Close();
                    return;
                }
                workbook.Close();
                // Passing a document path to Process.Start opens it in whatever application the
                // shell associates with its extension.
                Process.Start(pathName);
            }
        }


        /// <summary>
        /// Otwarcie pliku i wybór arkusza - open file XLSX
        /// </summary>
        public static int XlsOpen(IAlgorRuntime runtime, int sheetNo)
        {
            // An empty path makes the overload below show the file dialog instead of opening a
            // given file.
            string pathName = "";
            return XlsOpen(runtime, sheetNo, pathName);
        }

        /// <summary>
        /// Loads the 0-based sheet sheetNo into excelImportDataTable and returns 1. It returns 0
        /// when the dialog is cancelled or any step throws, and an error also shows a message. An
        /// existing pathName skips the dialog. The dialog branch alone forces a comma decimal
        /// separator while reading.
        /// </summary>
        public static int XlsOpen(IAlgorRuntime runtime, int sheetNo, string pathName)
        {
            int rt = 0;
            if (string.IsNullOrEmpty(pathName) || !File.Exists(pathName))
            {
                string currentDecimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                try
                {
                    var ofd = new OpenFileDialog() { Title = "Wskaż plik do importu", Filter = "Pliki Excel(*.xlsx, *.xls)|*.xlsx;*.xls" };

                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        string pathName2 = ofd.FileName;

                        runtime.DodajZmienna("FileName", Path.GetFileName(ofd.FileName));
                        runtime.DodajZmienna("DirectoryName", Path.GetDirectoryName(ofd.FileName));
                        fileNameExcel = pathName2;
                        runtime.DodajZmienna("MyOpenFile", pathName2);
                        IOHelper.MyPathMyFile(runtime, ofd.FileName);

                        // The separator is restored both right after the export and again in
                        // finally. That covers the success path and any exception thrown by Open
                        // or ExportDataTable.
                        Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ",";
                        application = new ExcelEngine().Excel;
                        IWorkbook workbook = application.Workbooks.Open(pathName2);

                        // A sheetNo outside the workbook's sheets throws here. The catch reports
                        // it, and the method returns 0 with the previous table left in place.
                        IWorksheet worksheet = workbook.Worksheets[sheetNo];
                        // With the ColumnNames option, the first used row becomes the DataTable's
                        // column names, so data starts at the second used row. For example, a used
                        // range of A1:C5 gives 3 columns and 4 rows.
                        excelImportDataTable = worksheet.ExportDataTable(worksheet.UsedRange,
                            ExcelExportDataTableOptions.ColumnNames);
                        Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = currentDecimalSeparator;
                        // The DataTable returned by ExportDataTable holds the cell values on its
                        // own, so the workbook can be closed right away.
                        workbook.Close();
                        rt = 1;
                        

                    }

                }
                catch (Exception e)
                {
                    Messages.ShowMessage("Błąd przy czytaniu pliku .xls", e.Message, MessageBoxButtons.OK);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = currentDecimalSeparator;
                }



            }
            else
            {
                try
                {
                    runtime.DodajZmienna("FileName", Path.GetFileName(pathName));
                    runtime.DodajZmienna("DirectoryName", Path.GetDirectoryName(pathName));
                    fileNameExcel = pathName;
                    runtime.DodajZmienna("MyOpenFile", pathName);
                    IOHelper.MyPathMyFile(runtime, pathName);
                    application = new ExcelEngine().Excel;

                    IWorkbook workbook = application.Workbooks.Open(pathName);

                    IWorksheet worksheet = workbook.Worksheets[sheetNo];
                    excelImportDataTable = worksheet.ExportDataTable(worksheet.UsedRange,
                             ExcelExportDataTableOptions.ColumnNames);
                    workbook.Close();
                    rt = 1;

                }
                catch (Exception e)
                {
                    Messages.ShowMessage("Błąd przy czytaniu pliku .xls", e.Message, MessageBoxButtons.OK);
                }
            }
            return rt;
        }

        /// <summary>
        /// Reopens fileNameExcel through the shared application and loads sheet noSheet (0-based)
        /// into excelImportDataTable. It returns the workbook's sheet count whether or not that
        /// sheet existed, so a script can loop over sheets. For example, XlsSheet(5) on a 3-sheet
        /// file shows a message, keeps the previous table and returns 3. It returns 0 when nothing
        /// has been opened.
        /// </summary>
        public static int XlsSheet(int noSheet)
        {
            if (fileNameExcel == "") return 0;
            // open
            IWorkbook workbook = application.Workbooks.Open(fileNameExcel);
            // open sheet
            if (noSheet >= 0 && noSheet < workbook.Worksheets.Count)
            {
                IWorksheet worksheet = workbook.Worksheets[noSheet];
                // A sheet with no columns leaves the previously loaded table in place rather than
                // clearing it.
                if (worksheet.Columns.Length > 0)
                    excelImportDataTable = worksheet.ExportDataTable(worksheet.UsedRange,
                        ExcelExportDataTableOptions.ColumnNames);
            }
            else
                Messages.ShowMessage("Brak arkusza nr " + noSheet, "Komunikat");

            int sheetCount = workbook.Worksheets.Count;
            workbook.Close();
            return sheetCount;
        }

        /// <summary>
        /// Returns the name of sheet noSheet (0-based), reopening fileNameExcel on every call. An
        /// index outside the sheets shows a message and returns an empty string.
        /// </summary>
        public static string XlsSheetName(int noSheet)
        {
            string sheetName = "";
            IWorkbook workbook = application.Workbooks.Open(fileNameExcel);

            // open sheet
            if (noSheet >= 0 && noSheet < workbook.Worksheets.Count)
            {
                sheetName = workbook.Worksheets[noSheet].Name;
            }
            else
                Messages.ShowMessage("Brak arkusza nr " + noSheet, "Komunikat");

            workbook.Close();

            return sheetName;
        }

        /// <summary>
        /// Disposes and drops the loaded table, so XlsRead returns DBNull and the count methods
        /// return -1 afterwards. The date and number column lists stay as they were.
        /// </summary>
        public static void XlsClose()
        {
            if (excelImportDataTable != null)
            {
                excelImportDataTable.Dispose();
                excelImportDataTable = null;
            }
        }

        /// <summary>
        /// -1 means no table is loaded, which keeps it apart from a loaded sheet that has 0
        /// columns.
        /// </summary>
        public static int XlsColumnCount()
        {
            if (excelImportDataTable == null) return -1;
            return excelImportDataTable.Columns.Count;
        }

        /// <summary>
        /// -1 means no table is loaded, while 0 means a sheet with only a header row.
        /// </summary>
        public static int XlsRowCount()
        {
            if (excelImportDataTable == null) return -1;
            return excelImportDataTable.Rows.Count;
        }

        /// <summary>
        /// Parses comma-separated 1-based column numbers; for example, "4" gives [4] and "11,16"
        /// gives [11, 16]. The list is cleared first. int.Parse throws on a blank or non-numeric
        /// part, such as an empty string or "3,,4", leaving only the parts parsed before it.
        /// </summary>
        public static void XlsSetDateColumns(string columns)
        {
            if (dateTimeColumns == null)
                dateTimeColumns = new List<int>();
            else
                dateTimeColumns.Clear();

            foreach (string s in columns.Split(new char[] { ',' }))
                dateTimeColumns.Add(int.Parse(s));
        }

        /// <summary>
        /// Parses comma-separated 1-based column numbers in the same way as XlsSetDateColumns, with
        /// the same exception on blank or non-numeric parts. The resulting list makes XlsRead try
        /// int and then decimal for those columns.
        /// </summary>
        public static void XlsSetNumberColumns(string columns)
        {
            if (numberColumns == null)
                numberColumns = new List<int>();
            else
                numberColumns.Clear();

            foreach (string s in columns.Split(new char[] { ',' }))
                numberColumns.Add(int.Parse(s));
        }

        /// <summary>
        /// 10-2014 Poprawa raportu bank
        /// </summary>
        public static void XlsToPgInternal(IAlgorRuntime runtime, string fileName, int sheetNo, string keyT, string kulture, int encoding, bool changeName, string nameTable)
        {
            // A missing file stops the method before any shared state or database table is
            // touched.
            if (!File.Exists(fileName))
            {
                Messages.ShowMessage("Plik " + fileName + " nie został znaleziony", "Komunikat");
                return;
            }
            try
            {
                fileNameExcel = fileName;
                ExcelEngine engine = new ExcelEngine();
                application = engine.Excel;
                IWorkbook workbook = application.Workbooks.Open(fileName);
                IWorksheet worksheet = workbook.Worksheets[sheetNo];
                excelImportDataTable = worksheet.ExportDataTable(worksheet.UsedRange,
                    ExcelExportDataTableOptions.ColumnNames);
                workbook.Close();
                // Setting ThrowNotSavedOnDestroy to false keeps Dispose from treating the opened,
                // unsaved workbook as an error, since the data has already been copied out.
                engine.ThrowNotSavedOnDestroy = false;
                engine.Dispose();

            }
            catch (Exception exception)
            {
                Messages.ShowError("Błąd przy czytaniu pliku .xls", exception);
                return;
            }
            // ExportDataTable returned nothing usable, so there is no table to create or fill.
            if (excelImportDataTable == null) return;

            int cols = excelImportDataTable.Columns.Count;
            int rows = excelImportDataTable.Rows.Count;

            string typy = "";

            // The column types come from the runtime array variable nameTable, whose elements are
            // concatenated, so each element should be a single letter. For example, ["C","N","D"]
            // gives "CND". With no array name, or an empty array, every column is text: 3 columns
            // give "CCC". The loop below indexes typy[j] for every column, so a shorter string
            // throws IndexOutOfRangeException.
            if (!string.IsNullOrEmpty(nameTable))
            {
                if (runtime.GetArrayVariableValue(nameTable).Count > 0)
                {
                    for (int j = 0; j <= runtime.GetArrayVariableValue(nameTable).Count - 1; j++)
                        typy += runtime.GetArrayVariableValue(nameTable)[j];
                }
                else
                {
                    for (int i = 1; i <= cols; i++) typy += "C";
                }
            }
            else
            {
                for (int i = 1; i <= cols; i++) typy += "C";
            }




            //--- create table
            using (IDbCommand cmd = DbFactory.GetCommand(" select my_structure(:tabela, :typy ) "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("tabela", keyT));
                cmd.Parameters.Add(DbFactory.GetDataParameter("typy", typy));

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    Messages.ShowError( exception.Message, "Błąd przy wykonaniu my_structure");
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }

            //--- pobranie struktury
            string typ = "";

            // The type description from my_typ is passed unchanged to every my_insert2 call below.
            using (IDbCommand cmd = DbFactory.GetCommand(" select my_typ(:tabela ) "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("tabela", keyT));

                using (IDataReader dataReader = cmd.ExecuteReader())
                {
                    if (dataReader.Read())
                        typ = dataReader[0].ToString();
                }
            }

            //--- insert into
            for (int i = 0; i < rows; i++)
            {
                string fields = "";

                for (int j = 0; j < cols; j++)
                {
                    object x = excelImportDataTable.Rows[i][j];

                    // Each type letter picks a conversion. C keeps the text, and N, I, D and L
                    // emit "null" when the value does not parse. Any other letter always emits
                    // "null".
                    if (typy[j] == 'C')
                    {
                        if (x.ToString().Contains(","))
                            fields += x.ToString().Replace(",", ".") + ",";
                        else
                            fields += x + ",";
                    }
                    else if (typy[j] == 'N')
                    {
                        decimal d;
                        // The N value is checked in invariant culture after replacing the comma
                        // with a dot, and that dotted text is what gets written. For example,
                        // "12,5" becomes "12.5", while "12 5" fails and gives null.
                        if (decimal.TryParse(x.ToString().Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                            fields += x.ToString().Replace(",", ".") + ",";
                        else
                            fields += "null,";
                    }
                    else if (typy[j] == 'I')
                    {
                        int ix;
                        if (int.TryParse(x.ToString(), out ix))
                            fields += x + ",";
                        else
                            fields += "null,";

                    }
                    else if (typy[j] == 'D')
                    {
                        // For D, dots become dashes, so "31.12.2013" becomes "31-12-2013". The
                        // text is parsed with the current culture first, then retried with a copy
                        // whose short date pattern is dd-MM-yyyy. A successful date is written
                        // with ToShortDateString in the current culture.
                        DateTime d;
                        string zx = x.ToString().Replace(".", "-");
                        if (DateTime.TryParse(zx, out d))
                        {
                            fields += d.ToShortDateString() + ",";
                        }
                        else
                        {
                            CultureInfo CI = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
                            CI.DateTimeFormat.ShortDatePattern = "dd-MM-yyyy";
                            if (DateTime.TryParse(zx, CI, DateTimeStyles.NoCurrentDateDefault, out d))
                            {
                                fields += d.ToShortDateString() + ",";
                            }
                            else
                            {
                                fields += "null,";
                            }
                        }
                    }
                    else if (typy[j] == 'L')
                    {
                        bool b;
                        // bool.TryParse accepts only "True" or "False" in any letter case, so
                        // values such as "1" or "tak" become null.
                        if (bool.TryParse(x.ToString(), out b))
                            fields += x + ",";
                        else
                            fields += "null,";
                    }
                    else
                        fields += "null,";
                }
                // The "###" placeholder is sent as the first field of every record, ahead of the
                // row's own values.
                string rekord = "(###," + fields + ")";
                using (IDbCommand cmd = DbFactory.GetCommand(" select my_insert2(:tabela, :rek, :typ ) "))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("tabela", keyT));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("rek", rekord));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("typ", typ));
                    // An exception from my_insert2 is not caught in this method. It ends the loop
                    // and leaves the shared table loaded.
                    cmd.ExecuteNonQuery();
                }

            }



            // The shared table is released once all rows are sent, so a later XlsRead returns
            // DBNull until the next load.
            excelImportDataTable.Dispose();
            excelImportDataTable = null;


            // The rename finds the first free name by appending 1 to 98 to the extension:
            // "data.xls" becomes "data.xls1" if that name is free, otherwise "data.xls2", and so
            // on. If all 98 names exist, the file keeps its name. The name is built with string
            // Replace, so every occurrence of the extension text inside the file name gets the
            // number.
            if (changeName)
            {
                // change name file if exist
                string carLogFilename = Path.GetDirectoryName(fileName) ?? string.Empty;
                string carLogFilenameOnly = Path.GetFileName(fileName) ?? string.Empty;
                string extOnly = Path.GetExtension(fileName) ?? string.Empty;
                int increment = 1;
                while (increment < 99)
                {
                    if (!File.Exists(Path.Combine(carLogFilename, carLogFilenameOnly.Replace(extOnly, extOnly + increment.ToString()))))
                    {
                        File.Move(Path.Combine(carLogFilename, carLogFilenameOnly),
                                  Path.Combine(carLogFilename, carLogFilenameOnly.Replace(extOnly, extOnly + increment.ToString())));
                        break;
                    }
                    increment++;
                }
            }

        }



        /// <summary>
        /// 07-2014 Poprawa raportu bank dla plików wygenerowanych  z rep2.epg
        /// </summary>
        public static int PathXlsOpenOpcje(IAlgorRuntime runtime)
        {

            // Scans a chosen folder for bank report workbooks and, for each file, copies
            // transaction numbers into ks_dekret.nr_dowodu through the staging table
            // ks_dekret_xtr. The year comes from the file name, and the document symbol is always
            // TRO for that year. Rows are matched by description and amount. It returns 0 when the
            // folder is not chosen, missing or has no files, and 1 after processing otherwise.
            var rt = 0;
            var folderBrowserDialog1 = new FolderBrowserDialog();
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK) return rt;
            string path = folderBrowserDialog1.SelectedPath;

            if (!Directory.Exists(path))
            {
                Messages.ShowMessage("Folder >>" + path + "<< nie został odnaleziony.", "Komunikat");
                return rt;
            }

            // A three-letter extension pattern such as "*.XLS" matches case-insensitively on
            // Windows and also matches longer extensions such as ".xlsx". Only the folder itself
            // and its direct subfolders are searched.
            var filenames = Directory.GetFiles(path, "*.XLS").ToList();
            filenames.AddRange(Directory.GetDirectories(path, "*")
                                    .SelectMany(pathOne => Directory.GetFiles(pathOne, "*.XLS")));

            if (filenames.Count == 0)
            {
                Messages.ShowMessage("W  " + path + "  brak plików  *.Xls", "Komunikat");
                return rt;
            }

            foreach (string filename in filenames)
            {
                // The check runs on the upper-cased full path, so "kopia" in any letter case, in a
                // file or folder name, excludes the file.
                if (filename.ToUpper().Contains("KOPIA")) continue;

                string originalFilename = Path.GetFileName(filename);
                runtime.DodajZmienna("MyOpenFile", originalFilename);

                runtime.MyPathMyFile(filename);

                originalFilename = originalFilename.ToUpper();

                // Year and currency come from substrings of the upper-cased name. For example,
                // "BANK_2009_PLN.XLS" gives "2009" and "PLN". A name without "2009", even one
                // containing another year, falls back to "2008".
                string podatek = originalFilename.Contains("2009") ? "2009" : "2008";

                string symbolDowodu = originalFilename.Contains("PLN") ? "PLN" : "";

                long idZdoSymboluRozrachunku = 0;
                // Looks up the id of symbol TRO for that year in sl_sd. The id stays 0 when the
                // lookup throws or yields nothing that parses as a long, and the check after this
                // block then skips the file with a message.
                using (IDbCommand cmd = DbFactory.GetCommand(" SELECT id FROM sl_sd WHERE rok=:_rok AND sd=:_sd "))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("_rok", int.Parse(podatek.Trim())));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("_sd", "TRO"));

                    try
                    {
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.RecordsAffected < 1)
                            {
                                reader.Read();
                                long.TryParse(reader[0].ToString(), out idZdoSymboluRozrachunku);
                            }
                            else
                            {
                                idZdoSymboluRozrachunku = 0;
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Messages.ShowError( exception.Message, "Błąd przy czytaniu symboli dowodów -> TRO");
                    }
                }

                if (idZdoSymboluRozrachunku == 0)
                {
                    Messages.ShowMessage("Plik niedoczytywany  " + filename + " Błąd sd=TRO");
                    continue;
                }

                // Each file gets its own engine. The first sheet goes into the shared table so
                // that XlsRead, XlsColumnCount and XlsRowCount below read it. A read error skips
                // only this file.
                try
                {
                    var engine = new ExcelEngine();
                    IWorkbook workbook = engine.Excel.Workbooks.Open(filename);
                    IWorksheet worksheet = workbook.Worksheets[0];
                    excelImportDataTable = worksheet.ExportDataTable(worksheet.UsedRange,
                        ExcelExportDataTableOptions.ColumnNames);
                    workbook.Close();
                    engine.ThrowNotSavedOnDestroy = false;
                    engine.Dispose();

                }
                catch (Exception exception)
                {
                    Messages.ShowError("Błąd przy czytaniu pliku " + filename, exception);
                    continue;
                }

                // 09-2014 Ver 4.16 -- ustawienie pozycji dat w Excelu raportu bank
                XlsSetDateColumns("4");
                XlsSetNumberColumns("13");
                int cols = XlsColumnCount();
                int rows = XlsRowCount();

                if (cols == -1 || rows == -1)
                {
                    Messages.ShowMessage("Plik nie został otworzony, import został anulowany !  " + filename);
                    XlsClose();
                    continue;
                }

                // waluta is false only when the file name contains PLN. It is stored with every
                // staged row and compared by the UPDATE.
                var rokp = short.Parse(podatek.Trim());
                var waluta = symbolDowodu != "PLN";

                //clear temp table
                using (IDbCommand cmd = DbFactory.GetCommand(" delete from ks_dekret_xtr "))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception exception)
                    {
                        Messages.ShowError(exception.Message, "Błąd przy DELETE ks_dekret_xtr");
                    }
                }

                // update
                string update = "";
                // Both UPDATE variants join staging to ks_velsavik on year, month, symbol id and
                // document date, then to ks_dekret. PLN files require waluta false and compare the
                // amount with kwota. Other files require waluta true and compare with kwotaw. Both
                // compare descriptions through opis.
                if (symbolDowodu.Contains("PLN"))
                {
                    update += " update ks_dekret set nr_dowodu=x.trans ";
                    update += " from ( select d.id,x.trans ";
                    update += "        from ks_dekret_xtr x ";
                    update += "        join ks_velsavik g on (g.rok,g.mc,g.id_sl_sd,g.d_dowodu)=(x.rok,x.mc,x.id_sl_sd,x.d_dowodu) ";
                    update += "        join ks_dekret d on d.id_ks_velsavik=g.id ";
                    update += "        where (false,d.opis,d.kwota)=(x.waluta,x.opis,x.kwota) ";
                    update += "      ) x ";
                    update += " where ks_dekret.id=x.id ";
                }
                else
                {
                    update += " update ks_dekret set nr_dowodu=x.trans ";
                    update += " from ( select d.id,x.trans ";
                    update += "        from ks_dekret_xtr x ";
                    update += "        join ks_velsavik g on (g.rok,g.mc,g.id_sl_sd,g.d_dowodu)=(x.rok,x.mc,x.id_sl_sd,x.d_dowodu) ";
                    update += "        join ks_dekret d on d.id_ks_velsavik=g.id ";
                    update += "        where (true,d.opis,d.kwotaw)=(x.waluta,x.opis,x.kwota) ";
                    update += "      ) x ";
                    update += " where ks_dekret.id=x.id ";
                }

                int current = 0;
                // XlsRead takes 1-based indexes, so i runs from 1 to rows. Column 1 is the
                // transaction, column 8 goes into the _nr_dowodu parameter, column 4 holds the
                // date, column 13 is parsed as the amount and column 6 is the description. Double
                // quotes are stripped from the transaction, column 8 and the description.
                for (int i = 1; i <= rows; i++)
                {
                    string trans = XlsRead(i, 1).ToString().Replace("\"", "");
                    string kwota = XlsRead(i, 8).ToString().Replace("\"", "");
                    string opis = XlsRead(i, 4).ToString();
                    string nrdow = XlsRead(i, 13).ToString();

                    DateTime dataEksportu;
                    // XlsRead gives DBNull for an empty cell, whose ToString is "", so the empty
                    // check covers blank cells. The date is parsed from the first ten characters
                    // of the cell's text. If parsing fails, dataEksportu stays at
                    // DateTime.MinValue, whose year matches neither 2008 nor 2009, so the row is
                    // not staged.
                    if (!string.IsNullOrEmpty(opis) && opis != "NULL")
                        DateTime.TryParse(opis.Substring(0, 10), out dataEksportu);
                    else
                        DateTime.TryParse("2000-01-01", out dataEksportu);

                    decimal tmpKwota;
                    // Column 13 is a number column, so XlsRead returns an int or decimal. Its text
                    // is parsed again under the current culture, and a failure gives 0. The
                    // absolute value is what gets stored.
                    if (!decimal.TryParse(nrdow, out tmpKwota)) tmpKwota = 0.0m;

                    // 09-2014 Ver 4.16 -- Poprawa raportu bank dla plików wygenerowanych  z rep2.epg
                    string tresc = XlsRead(i, 6).ToString().Replace("\"", "");

                    short mcp = (short)dataEksportu.Month;
                    // Only rows whose date text in invariant format contains the year are staged.
                    // For example, "03/15/2009 00:00:00" passes for 2009. The fallback date of
                    // 2000-01-01 matches neither year.
                    if (dataEksportu.ToString(CultureInfo.InvariantCulture).Contains(podatek))
                    {
                        current++;
                        using (IDbCommand cmd = DbFactory.GetCommand(" insert into ks_dekret_xtr values(nextval('ks_dekret_xtr_id_seq'),:_trans,:_rok,:_mc,:_id_sl,:_d_dowodu,:_nr_dowodu,:_kwota,:_opis,:_waluta) "))
                        {
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_trans", trans));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_rok", rokp));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_mc", mcp));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_id_sl", idZdoSymboluRozrachunku));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_d_dowodu", dataEksportu));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_nr_dowodu", kwota));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_kwota", Math.Abs(tmpKwota)));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_opis", tresc));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_waluta", waluta));
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception exception)
                            {
                                Messages.ShowError(exception.Message, @"Błąd przy INSERT ks_dekret_xtr");
                            }
                            finally
                            {
                                cmd.Parameters.Clear();
                            }
                        }
                        // A progress balloon appears at every thousand staged rows, up to 4000.
                        switch (current)
                        {
                            case 1000:
                            case 2000:
                            case 3000:
                            case 4000:
                                DalvofenBuilder.ShowBalloonTip(originalFilename, "Odczyt z excel " + current, ToolTipIcon.Warning);

                                break;
                        }
                        // Once 5001 rows are staged, the UPDATE runs, staging is emptied and the
                        // counter restarts, so staging holds at most 5001 rows at a time. For
                        // example, 12000 matching rows flush at 5001 and 10002, and the final
                        // UPDATE handles the remaining 1998.
                        if (current > 5000)
                        {
                            DalvofenBuilder.ShowBalloonTip(originalFilename, "Aktualizacja start 1", ToolTipIcon.Warning);
                            using (IDbCommand cmd = DbFactory.GetCommand(update))
                            {
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception exception)
                                {
                                    Messages.ShowError(exception.Message, @"Błąd przy UPDATE ks_dekret");
                                }
                            }

                            using (IDbCommand cmd = DbFactory.GetCommand(" delete from ks_dekret_xtr "))
                            {
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception exception)
                                {
                                    Messages.ShowError(exception.Message, "Błąd przy DELETE ks_dekret_xtr");
                                }
                            }
                            DalvofenBuilder.ShowBalloonTip(originalFilename, "Aktualizacja end 1", ToolTipIcon.Warning);
                            
                            current = 0;
                           
                        }
                    }
                }

                // The sheet table is released before the final UPDATE. That UPDATE runs even when
                // no rows were staged.
                XlsClose();

                // update
                DalvofenBuilder.ShowBalloonTip(originalFilename, @"Aktualizacja start 2", ToolTipIcon.Warning);
                using (IDbCommand cmd = DbFactory.GetCommand(update))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception exception)
                    {
                        Messages.ShowError(exception.Message, @"Błąd przy UPDATE ks_dekret");
                    }
                }
                DalvofenBuilder.ShowBalloonTip(originalFilename, @"Aktualizacja end 2", ToolTipIcon.Warning);

            }

            // The completion message is shown once, after all files. The return value is 1 even
            // when some files were skipped.
            DalvofenBuilder.ShowBalloonTip("", "Poprawa zakończona", ToolTipIcon.Warning);
            Messages.ShowMessage("Poprawa zakończona. ", "Komunikat");
            return 1;
        }


        public static int PathXlsOpen(IAlgorRuntime runtime)
        {
            // Works like PathXlsOpenOpcje, but each file's symbol depends on the currency found in
            // its name, and the user is asked to type it when none is found. This layout reads the
            // date from column 10 and the amount from column 16, and stages only negative amounts.
            // The UPDATE matches by document number (nr_dowodu) instead of description.
            var rt = 0;
            var folderBrowserDialog1 = new FolderBrowserDialog();
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK) return rt;
            string path = folderBrowserDialog1.SelectedPath;

            if (!Directory.Exists(path))
            {
                Messages.ShowMessage("Folder >>" + path + "<< nie został odnaleziony.", "Komunikat");
                return rt;
            }

            var filenames = Directory.GetFiles(path, "*.XLS").ToList();
            filenames.AddRange(Directory.GetDirectories(path, "*")
                                    .SelectMany(pathOne => Directory.GetFiles(pathOne, "*.XLS")));

            if (filenames.Count == 0)
            {
                Messages.ShowMessage("W  " + path + "  brak plików  *.Xls", "Komunikat");
                return rt;
            }

            foreach (string filename in filenames)
            {
                if (filename.ToUpper().Contains("KOPIA")) continue;

                string originalFilename = Path.GetFileName(filename);
                runtime.DodajZmienna("MyOpenFile", originalFilename);

                IOHelper.MyPathMyFile(runtime, filename);

                string symbolDowodu = "";
                originalFilename = originalFilename.ToUpper();

                string podatek = originalFilename.Contains("2009") ? "2009" : "2008";

                symbolDowodu = originalFilename.Contains("PLN") ? "PLN" : "";

                // The first substring found in this order wins, and several map to one code:
                // "NIE", "GER" and "DER" give "GER", "SPAST" gives "ESP" and "ĆSK" gives "CZK".
                // The name is upper-cased, so lower-case spellings in the file name also match.
                if (string.IsNullOrEmpty(symbolDowodu)) symbolDowodu = originalFilename.Contains("PLN") ? "PLN" : "";
                if (string.IsNullOrEmpty(symbolDowodu)) symbolDowodu = originalFilename.Contains("EUR") ? "EUR" : "";
                if (string.IsNullOrEmpty(symbolDowodu)) symbolDowodu = originalFilename.Contains("USD") ? "USD" : "";
                if (string.IsNullOrEmpty(symbolDowodu)) symbolDowodu = originalFilename.Contains("ESP") ? "ESP" : "";
                if (string.IsNullOrEmpty(symbolDowodu)) symbolDowodu = originalFilename.Contains("SPAST") ? "ESP" : "";
                if (string.IsNullOrEmpty(symbolDowodu)) symbolDowodu = originalFilename.Contains("FRA") ? "FRA" : "";
                if (string.IsNullOrEmpty(symbolDowodu)) symbolDowodu = originalFilename.Contains("NIE") ? "GER" : "";
                if (string.IsNullOrEmpty(symbolDowodu)) symbolDowodu = originalFilename.Contains("GER") ? "GER" : "";
                if (string.IsNullOrEmpty(symbolDowodu)) symbolDowodu = originalFilename.Contains("DER") ? "GER" : "";
                if (string.IsNullOrEmpty(symbolDowodu)) symbolDowodu = originalFilename.Contains("RUM") ? "RUM" : "";
                if (string.IsNullOrEmpty(symbolDowodu)) symbolDowodu = originalFilename.Contains("CZK") ? "CZK" : "";
                if (string.IsNullOrEmpty(symbolDowodu)) symbolDowodu = originalFilename.Contains("ĆSK") ? "CZK" : "";
                if (string.IsNullOrEmpty(symbolDowodu)) symbolDowodu = originalFilename.Contains("SŁO") ? "SŁO" : "";

                // For example, "WYCIAG_2009_EUR.XLS" gives "2009,EUR", which is shown in a
                // balloon. Without a recognised currency, the user types the same "year,currency"
                // form, such as "2009,USD".
                string wrecz1 = podatek + "," + symbolDowodu;
                if (!string.IsNullOrEmpty(symbolDowodu))
                {
                    DalvofenBuilder.ShowBalloonTip(originalFilename, wrecz1, ToolTipIcon.Warning);
                }
                else
                {
                    wrecz1 = DialogHelper.MyInputBoxT(runtime.ControlPanel, "TextBox", originalFilename + " ->  rok,[PLN,EUR,USD,ESP,FRA,GER,RUM,CZK,SŁO]", "", "");
                }


                string symbolDowodTRt = "";
                // The year is 2009 only when the text contains "2009,", and 2008 otherwise. PLN,
                // EUR, USD, ESP, FRA and GER must follow a comma, while RUM, CZK and SŁO match
                // anywhere. For example, "2009,EUR" gives year 2009 and symbol TRE. Unmatched text
                // leaves the symbol empty, and it is looked up as is.
                podatek = wrecz1.Contains("2009,") ? "2009" : "2008";
                if (wrecz1.Contains(",PLN")) symbolDowodTRt = "TRM";
                else if (wrecz1.Contains(",EUR")) symbolDowodTRt = "TRE";
                else if (wrecz1.Contains(",USD")) symbolDowodTRt = "TRU";
                else if (wrecz1.Contains(",ESP")) symbolDowodTRt = "TRI";
                else if (wrecz1.Contains(",FRA")) symbolDowodTRt = "TRF";
                else if (wrecz1.Contains(",GER")) symbolDowodTRt = "TRN";
                else if (wrecz1.Contains("RUM")) symbolDowodTRt = "TRR";
                else if (wrecz1.Contains("CZK")) symbolDowodTRt = "TRC";
                else if (wrecz1.Contains("SŁO")) symbolDowodTRt = "TRS";


                long idZdoSymboluRozrachunku = 0;
                // The symbol id for that year is looked up exactly as in PathXlsOpenOpcje, and a
                // result of 0 skips the file after a message.
                using (IDbCommand cmd = DbFactory.GetCommand(" SELECT id FROM sl_sd WHERE rok=:_rok AND sd=:_sd "))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("_rok", int.Parse(podatek.Trim())));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("_sd", symbolDowodTRt));

                    try
                    {
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.RecordsAffected < 1)
                            {
                                reader.Read();
                                long.TryParse(reader[0].ToString(), out idZdoSymboluRozrachunku);
                            }
                            else
                            {
                                idZdoSymboluRozrachunku = 0;
                            }

                        }
                    }
                    catch (Exception exception)
                    {
                        Messages.ShowError(exception.Message, "Błąd przy czytaniu symboli dowodów -> " + symbolDowodTRt);
                    }
                }

                if (idZdoSymboluRozrachunku == 0)
                {
                    Messages.ShowMessage("Plik niedoczytywany  " + filename + " Błąd sd=" + symbolDowodTRt);
                    continue;
                }


                try
                {
                    var engine = new ExcelEngine();
                    IWorkbook workbook = engine.Excel.Workbooks.Open(filename);
                    IWorksheet worksheet = workbook.Worksheets[0];
                    excelImportDataTable = worksheet.ExportDataTable(worksheet.UsedRange,
                        ExcelExportDataTableOptions.ColumnNames);
                    workbook.Close();
                    engine.ThrowNotSavedOnDestroy = false;
                    engine.Dispose();
                }
                catch (Exception exception)
                {
                    Messages.ShowError("Błąd przy czytaniu pliku " + filename, exception);
                    continue;
                }

                // 09-2014 Ver 4.16 -- ustawienie pozycji dat w Excelu raportu bank
                XlsSetDateColumns("10");
                XlsSetNumberColumns("11,16");
                int cols = XlsColumnCount();
                int rows = XlsRowCount();

                if (cols == -1 || rows == -1)
                {
                    Messages.ShowMessage("Plik nie został otworzony, import został anulowany !  " + filename);
                    XlsClose();
                    continue;
                }

                var rokp = short.Parse(podatek.Trim());
                // waluta is false only for symbol TRM, which means only for text containing
                // ",PLN".
                bool waluta = symbolDowodTRt != "TRM";

                //clear temp table
                using (IDbCommand cmd = DbFactory.GetCommand(" delete from ks_dekret_xtr "))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception exception)
                    {
                        Messages.ShowError(exception.Message, "Błąd przy DELETE ks_dekret_xtr");
                    }
                }

                // update
                string update = "";
                // The UPDATE variant is chosen by the file name containing PLN, not by wrecz1. So
                // a file without PLN in its name, for which the user typed ",PLN", still gets the
                // second variant, which compares true with x.waluta.
                if (originalFilename.Contains("PLN"))
                {
                    update += " update ks_dekret set nr_dowodu=x.trans ";
                    update += " from ( select d.id,x.trans ";
                    update += "        from ks_dekret_xtr x ";
                    update += "        join ks_velsavik g on (g.rok,g.mc,g.id_sl_sd,g.d_dowodu)=(x.rok,x.mc,x.id_sl_sd,x.d_dowodu) ";
                    update += "        join ks_dekret d on d.id_ks_velsavik=g.id ";
                    update += "        where (false,d.nr_dowodu,d.kwota)=(x.waluta,x.nr_dowodu,x.kwota) ";
                    update += "      ) x ";
                    update += " where ks_dekret.id=x.id ";
                }
                else
                {
                    update += " update ks_dekret set nr_dowodu=x.trans ";
                    update += " from ( select d.id,x.trans ";
                    update += "        from ks_dekret_xtr x ";
                    update += "        join ks_velsavik g on (g.rok,g.mc,g.id_sl_sd,g.d_dowodu)=(x.rok,x.mc,x.id_sl_sd,x.d_dowodu) ";
                    update += "        join ks_dekret d on d.id_ks_velsavik=g.id ";
                    update += "        where (true,d.nr_dowodu,d.kwotaw)=(x.waluta,x.nr_dowodu,x.kwota) ";
                    update += "      ) x ";
                    update += " where ks_dekret.id=x.id ";
                }

                int current = 0;
                // Column 1 is the transaction, 2 the document number, 10 the date, 16 the amount
                // and 6 the description. Quotes are stripped from the transaction, document number
                // and description.
                for (int i = 1; i <= rows; i++)
                {
                    string trans = XlsRead(i, 1).ToString().Replace("\"", "");
                    string nrdow = XlsRead(i, 2).ToString().Replace("\"", "");
                    string dataTekst = XlsRead(i, 10).ToString();
                    string kwota = XlsRead(i, 16).ToString();

                    DateTime dataEksportu;
                    if (!string.IsNullOrEmpty(dataTekst) && dataTekst != "NULL")
                        DateTime.TryParse(dataTekst.Substring(0, 10), out dataEksportu);
                    else
                        DateTime.TryParse("2000-01-01", out dataEksportu);

                    decimal tmpKwota;
                    if (!decimal.TryParse(kwota, out tmpKwota)) tmpKwota = 0.0m;

                    // 09-2014 Ver 4.16 -- Poprawa raportu bank dla plików wygenerowanych  z rep2.epg
                    string tresc = XlsRead(i, 6).ToString().Replace("\"", "");

                    short mcp = (short)dataEksportu.Month;
                    // Only rows dated in the chosen year with a negative amount are staged, and
                    // the amount is stored as its absolute value. For example, -125.50 is staged
                    // as 125.50, while +125.50 is skipped.
                    if (dataEksportu.ToString(CultureInfo.InvariantCulture).Contains(podatek) && tmpKwota < 0)
                    {
                        current++;
                        using (IDbCommand cmd = DbFactory.GetCommand(" insert into ks_dekret_xtr values(nextval('ks_dekret_xtr_id_seq'),:_trans,:_rok,:_mc,:_id_sl,:_d_dowodu,:_nr_dowodu,:_kwota,:_opis,:_waluta) "))
                        {
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_trans", trans));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_rok", rokp));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_mc", mcp));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_id_sl", idZdoSymboluRozrachunku));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_d_dowodu", dataEksportu));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_nr_dowodu", nrdow));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_kwota", Math.Abs(tmpKwota)));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_opis", tresc));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("_waluta", waluta));
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception exception)
                            {
                                Messages.ShowError(exception.Message, @"Błąd przy INSERT ks_dekret_xtr");
                            }
                            finally
                            {
                                cmd.Parameters.Clear();
                            }
                        }
                        switch (current)
                        {
                            case 1000:
                            case 2000:
                            case 3000:
                            case 4000:
                                DalvofenBuilder.ShowBalloonTip(originalFilename, "Odczyt z excel " + current, ToolTipIcon.Warning);

                                break;
                        }
                        // After 5001 staged rows, the UPDATE runs, staging is emptied and the
                        // counter restarts, the same flush cycle as in PathXlsOpenOpcje.
                        if (current > 5000)
                        {
                            DalvofenBuilder.ShowBalloonTip(originalFilename, "Aktualizacja start 1", ToolTipIcon.Warning);
                            using (IDbCommand cmd = DbFactory.GetCommand(update))
                            {
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception exception)
                                {
                                    Messages.ShowError(exception.Message, @"Błąd przy UPDATE ks_dekret");
                                }
                            }

                            using (IDbCommand cmd = DbFactory.GetCommand(" delete from ks_dekret_xtr "))
                            {
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception exception)
                                {
                                    Messages.ShowError(exception.Message, "Błąd przy DELETE ks_dekret_xtr");
                                }
                            }
                            DalvofenBuilder.ShowBalloonTip(originalFilename, "Aktualizacja end 1", ToolTipIcon.Warning);
                            
                            current = 0;

                        }
                    }
                }

                XlsClose();

                // update
                DalvofenBuilder.ShowBalloonTip(originalFilename, @"Aktualizacja start 2", ToolTipIcon.Warning);
                using (IDbCommand cmd = DbFactory.GetCommand(update))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception exception)
                    {
                        Messages.ShowError(exception.Message, @"Błąd przy UPDATE ks_dekret");
                    }
                }
                DalvofenBuilder.ShowBalloonTip(originalFilename, @"Aktualizacja end 2", ToolTipIcon.Warning);

            }

            DalvofenBuilder.ShowBalloonTip("", "Poprawa zakończona", ToolTipIcon.Warning);
            Messages.ShowMessage("Poprawa zakończona. ", "Komunikat");
            return 1;
        }

        /// <summary>
        /// Returns the cell at 1-based row and col, or DBNull when no table is loaded, the index is
        /// beyond the table, or the cell is null or empty. Columns in the number list come back as
        /// int or decimal, columns in the date list as DateTime, and all others as strings.
        /// </summary>
        public static object XlsRead(int row, int col)
        {
            if (excelImportDataTable == null) return DBNull.Value;
            // Only upper bounds are checked here. A row above the row count, or a col above the
            // column count, returns DBNull.
            if (excelImportDataTable.Columns.Count < col || excelImportDataTable.Rows.Count < row)
                return DBNull.Value;
            object o = excelImportDataTable.Rows[row - 1][col - 1];
            if (o == DBNull.Value || o == null) return DBNull.Value;
            if (string.IsNullOrEmpty(o.ToString())) return DBNull.Value;

            // Number columns try int first, then decimal in invariant culture with comma turned
            // into dot. For example, "42" gives int 42, "12,5" gives decimal 12.5, and "abc" gives
            // DBNull.
            if (numberColumns != null && numberColumns.Contains(col))
            {
                int ix;
                if (int.TryParse(o.ToString(), out ix))
                    return ix;
                decimal d;
                if (decimal.TryParse(o.ToString().Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                    return d;
                return DBNull.Value;
            }
            
            // Date columns turn dots into dashes, then try the current culture, then a copy with
            // the short date pattern dd-MM-yyyy. If neither parse succeeds, the result is DBNull.
            if (dateTimeColumns != null && dateTimeColumns.Contains(col))
            {
                DateTime d;
                string zx = o.ToString().Replace(".", "-");
                if (DateTime.TryParse(zx, out d))
                {
                    return d;
                }
                else
                {
                    CultureInfo CI = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
                    CI.DateTimeFormat.ShortDatePattern = "dd-MM-yyyy";
                    if (DateTime.TryParse(zx, CI, DateTimeStyles.NoCurrentDateDefault, out d))
                    {
                        return d;
                    }
                }
                return DBNull.Value;
            }
            // Every double quote becomes a backslash followed by an apostrophe, so He"llo is
            // returned as He\'llo.
            return o.ToString().Replace("\"", "\\'");
        }

        /// <summary>
        /// Shows an .xls file dialog when filename is empty, and returns silently if it is
        /// cancelled. It then records the file in the runtime and runs the import. formatdat is
        /// passed on as the kulture argument.
        /// </summary>
        public static void XlsToPg(IAlgorRuntime runtime, string filename, int sheetNo, string keyT, string formatdat, int encoding, bool changeName, string nameTyp)
        {
            if (filename == "")
            {
                var openFileDialog = new OpenFileDialog() { Filter = "Pliki XLS (*.xls)|*.xls" };

                if (openFileDialog.ShowDialog() != DialogResult.OK) return;
                filename = openFileDialog.FileName;
            }

            runtime.DodajZmienna("MyOpenFile", filename);
            runtime.MyPathMyFile(filename);
            XlsToPgInternal(runtime, filename, sheetNo, keyT, formatdat, encoding, changeName, nameTyp);
        }


        /// <summary>
        /// CSV counterpart of XlsToPg, returning -1 when the dialog is cancelled and otherwise
        /// whatever MyExcel.CsvToPgLine returns. The two lambdas let that method read a runtime
        /// array variable: one gives its length, the other gives element i as text after casting
        /// the value to object[].
        /// </summary>
        public static int CsvToPgLine(IAlgorRuntime runtime, string filename, string separator, string keyT, string formatdat, int encoding, bool changeName, string nameTyp)
        {
            if (filename == "")
            {
                var ofd = new OpenFileDialog
                {
                    Filter = "Pliki CSV (*.csv)|*.csv|Pliki TXT (*.txt)|*.txt|Pliki wszystkie (*.*)|*.*"
                };

                if (ofd.ShowDialog() != DialogResult.OK) return -1;
                filename = ofd.FileName;

            }
            runtime.DodajZmienna("MyOpenFile", filename);
            runtime.MyPathMyFile(filename);

            var excel = new MyExcel();
            return excel.CsvToPgLine(filename, separator, keyT, formatdat, runtime, encoding, changeName, nameTyp,
                s => runtime.GetArrayVariableValue(s).Length,
                (s, i) => ((object[])runtime.GetArrayVariableValue(s))[i].ToString());

        }




        /// <summary>
        /// Writes the rows of the runtime's current command to a new workbook and opens it. It
        /// copies the result into the temporary table temp_excel, counts its rows, then reads it
        /// through a scroll cursor inside an explicit transaction. Each sheet receives a batch of
        /// up to one million rows, with optional parameter lines, a styled header, column formats
        /// and an autofilter. The thread culture is switched to comma decimal separators for the
        /// whole run and restored in finally.
        /// </summary>
        public static void OpenExcel(IAlgorRuntime runtime, MyControlPanel controlPanel, object owner, string pathName, string rewers, string param)
        {
            // Without a path, the export goes to a fixed default file name on drive C.
            if (string.IsNullOrEmpty(pathName)) pathName = @"C:\Sample.xls";
            CultureInfo originalCulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                CultureInfo ci = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
                ci.NumberFormat.NumberDecimalSeparator = ",";
                ci.NumberFormat.CurrencyDecimalSeparator = ",";
                Thread.CurrentThread.CurrentCulture = ci;


                //możliwość odczytania parametrów z controlPanelu, albo commonQueryControl - 27.10.2013
                pathName = Eden.Src.Gui.EdenControlsEventMethods.NextDelete(pathName, true);

                var commandText = runtime.GetCommand();
                // Line breaks become spaces, so the command is a single line before parameters are
                // substituted and it is wrapped in the select-into below.
                commandText.CommandText = commandText.CommandText.Replace("\r", " ").Replace("\n", " ");
                // Parameters are resolved only when the text has a colon and owner belongs to a
                // MyForm. ":par" is first qualified with the control panel name, so ":par1" on
                // panel "P" becomes ":P.par1", then the form's RegexReplace substitutes values.
                if (commandText.CommandText.Contains(":") && owner != null)
                {
                    Form form = ((Control) owner).FindForm();
                    if (form is MyForm)
                    {
                        if (controlPanel != null) commandText.CommandText = commandText.CommandText.Replace(":par", ":" + controlPanel.Name + ".par");
                        commandText.CommandText = ((MyForm) form).RegexReplace(commandText.CommandText);
                    }
                }
                RodoHelper.MyExportRodo("excel", "", false, false, false, "OpenExcel", "", pathName, commandText.CommandText);

                ExcelEngine engine;
                IApplication application1;
                IWorkbook workBook;
                int rowcount;
                string sql;
                // A temporary table from an earlier export in the same session would make the
                // following select-into fail, so it is dropped first.
                using (IDbCommand cmd = DbFactory.GetCommand("DROP table if exists temp_excel "))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        Messages.ShowError(e.Message, "DROP table if exists temp_excel");
                    }
                }

                // The command is wrapped as a subquery, "select * into temp temp_excel from (
                // command ) f". A failure is only shown, so the count below then reports the error
                // and returns.
                using (IDbCommand cmd = DbFactory.GetCommand("select * into temp temp_excel  from ( " + commandText.CommandText + ") f"))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        Messages.ShowError(e.Message, "select temp");
                    }
                }


                // The row count decides how many sheets to create and whether the xlsx format is
                // needed.
                sql = "select count(1)  from  temp_excel ";

                using (IDbCommand cmd = DbFactory.GetCommand(sql))
                {
                    try
                    {
                        using (IDataReader dataReader = cmd.ExecuteReader())
                        {
                            if (dataReader.Read())
                            {
                                int.TryParse(dataReader[0].ToString(), out rowcount);
                            }
                            else
                            {
                                rowcount = 0;
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Messages.ShowError(exception.Message, sql);
                        return;
                    }
                    finally
                    {
                        cmd.Parameters.Clear();
                    }
                }

                // A cursor without hold exists only inside a transaction, so BEGIN must come
                // before DECLARE. The transaction stays open until COMMIT after the last sheet.
                using (IDbCommand cmd = DbFactory.GetCommand("BEGIN WORK"))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();

                    }
                    catch (Exception exception)
                    {
                        Messages.ShowError(exception.Message, @"Błąd przy  BEGIN WORK");
                    }

                }
                using (
                    IDbCommand cmd =
                        DbFactory.GetCommand("DECLARE mySelect SCROLL CURSOR FOR (select * from temp_excel)"))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();

                    }
                    catch (Exception exception)
                    {
                        Messages.ShowError(exception.Message,
                            @"Błąd przy  DECLARE mySelect SCROLL CURSOR FOR (select * from temp_excel)");
                    }
                }


                // Sheets hold up to 1,000,000 rows each. For example, 2,500,000 rows give 3 sheets
                // and 999,999 give 1. Exactly 1,000,000 also gives 2, with the second fetch
                // returning no rows.
                int sh = (rowcount / 1000000) + 1;

                engine = new ExcelEngine();
                application1 = engine.Excel;
                // The legacy .xls format holds at most 65,536 rows per sheet. Above 65000 rows,
                // the format switches to Excel2013 and the extension changes, so "r.xls" becomes
                // "r.xlsx".
                if (rowcount > 65000)
                {
                    application1.DefaultVersion = ExcelVersion.Excel2013;
                    pathName = System.IO.Path.ChangeExtension(pathName, "xlsx");
                }
                workBook = engine.Excel.Workbooks.Create(sh);

                // pobieranie po 1000000 rekordów na arkusz
                for (int s = 0; s < sh; s++)
                {
                    // Each pass fetches the next batch forward from the cursor, so sheet s
                    // receives rows s×1,000,000+1 onward, in a fresh DataTable.
                    string sqlFetch = "FETCH FORWARD ";
                    string shFetch = "";
                    int batchSize = 1000000;

                    IDbCommand cmd2;
                    cmd2 = DbFactory.GetCommand(sqlFetch + batchSize + " FROM mySelect");

                    var adapterEx = DbFactory.GetDataAdapter(cmd2);
                    adapterEx.FillLoadOption = LoadOption.OverwriteChanges;
                    var fDataTable = new DataTable();
                    adapterEx.Fill(fDataTable);

                    // start 02-2014: zmiana Kody EAN/JPK - kodów -> ustawienie formatu Tekst dla kolumn typu string
                    //                   np. 001, 0099001 - Poplatek za CtrlJPK

                    shFetch = @"'";
                    var t2 = fDataTable.Columns.OfType<DataColumn>().Where(d => d.DataType.Name == "String").ToList();
                    foreach (DataColumn cg in t2)
                    {
                        foreach (DataRow dx in fDataTable.Rows)
                        {
                            dx[cg.ColumnName] = shFetch + dx[cg.ColumnName];
                        }
                    }     

                    // mozna ustawic z uruchomienia naglowki kolumny, u[o 4-2
                    IWorksheet worksheet = workBook.Worksheets[s];
                    int cols = 0;
                    // param lists "name:value;" pairs, and cols is the number of parts minus one.
                    // For example, "A:1;B:2;" gives cols 2, and the values go in the third column
                    // of rows 1–2. A single pair "A:1;" gives cols 1, with "A" in A1 and "1" in
                    // B1. The data header then starts at row 1+cols. Each counted part must
                    // contain ':'.
                    if (param != "")
                    {
                        if (param == "") param = " : ;";
                        cols = param.Split(new char[] {';'}).Length - 1;

                        object[,] arrayNazwy = new object[cols, 3];

                        int kolumna = 0;
                        foreach (string nazwa in param.Split(new char[] {';'}))
                        {
                            arrayNazwy[kolumna, 0] = nazwa.Split(new char[] {':'})[0];
                            if (cols == 1)
                                arrayNazwy[kolumna, 1] = nazwa.Split(new char[] {':'})[1];
                            else
                                arrayNazwy[kolumna, 2] = nazwa.Split(new char[] {':'})[1];
                            kolumna++;
                            if (kolumna == cols) break;
                        }
                        
                        worksheet.ImportArray(arrayNazwy, 1, 1);
                    }

                    // ========= Zapis nagłówka tabeli ============
                    // zapis tablicy gdzie pierwszy wymiar to ilość rekordów, drugi to ilość kolumn
                    
                    if (rewers == "T")
                    {
                        // With rewers "T", rows and columns are swapped before import, so each
                        // query row becomes a sheet column.
                        DataTable dataTransposed = GenerateTransposedTable(fDataTable);
                        worksheet.ImportDataTable(dataTransposed, true, 1+cols, 1, -1, -1);
                    }
                    else
                    {
                        worksheet.ImportDataTable(fDataTable, true, 1+cols, 1, -1, -1);
                    }

                    // Both named styles are added to the workbook once and reused on later sheets,
                    // since adding an existing style name is avoided by the Contains check.
                    IStyle parStyle = null;
                    if (!workBook.Styles.Contains("ParamStyle"))
                    {
                        parStyle = workBook.Styles.Add("ParamStyle");
                    }
                    else
                    {
                        parStyle = workBook.Styles["ParamStyle"];
                    }
                    parStyle.BeginUpdate();
                    parStyle.Color = System.Drawing.Color.FromArgb(79, 189, 129);
                    parStyle.Font.Bold = true;
                    parStyle.Font.Color = ExcelKnownColors.White;
                    parStyle.EndUpdate();

                    IStyle headerStyle = null;
                    if (!workBook.Styles.Contains("HeaderStyle"))
                    {
                        headerStyle = workBook.Styles.Add("HeaderStyle");
                    }
                    else
                    {
                        headerStyle = workBook.Styles["HeaderStyle"];
                    }
                   
                    headerStyle.BeginUpdate();
                    headerStyle.Color = System.Drawing.Color.FromArgb(79, 129, 189);
                    headerStyle.Font.Bold = true;
                    headerStyle.Font.Color = ExcelKnownColors.White;
                    
                    headerStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    headerStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    headerStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    headerStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    headerStyle.EndUpdate();
                    // Rows is a 0-based array, so Rows[cols] is sheet row cols+1, which is the
                    // header row the DataTable was imported at.
                    worksheet.Rows[cols].CellStyle = headerStyle;

                    // Columns are formatted by the DataTable column type. String widths use the
                    // longest value, including the added apostrophe, clamped to 6..100 and then
                    // increased by 1. For example, a longest value of 3 characters gives width 7,
                    // and one of 250 characters gives 101.
                    int col = 0;
                    foreach (IRange column in worksheet.Columns)
                    {
                        if (col >= fDataTable.Columns.Count) break;
                        switch (fDataTable.Columns[col].DataType.ToString())
                        {
                            case "System.Int16":
                                column.ColumnWidth = 6;
                                column.NumberFormat = "######";
                                break;
                            case "System.Int32":
                                column.ColumnWidth = 6;
                                column.NumberFormat = "##### ###";
                                break;
                            case "System.Int64":
                                column.ColumnWidth = 7;
                                column.NumberFormat = "##### ### ###";
                                break;
                            case "System.Decimal":
                                column.ColumnWidth = 12;
                                column.NumberFormat = "####### ### ##0.00##";
                                column.HorizontalAlignment = ExcelHAlign.HAlignRight;
                                break;
                            case "System.DateTime":
                                column.ColumnWidth = 10;
                                column.NumberFormat = "yyyy.mm.dd";
                                break;
                            case "System.String":
                                int meanMaxLengthByColumn = 0;
                                foreach (DataRow row in fDataTable.Rows)
                                {
                                   meanMaxLengthByColumn = Math.Max(meanMaxLengthByColumn, row[col].ToString().Length);
                                }
                                if (meanMaxLengthByColumn < 6) meanMaxLengthByColumn = 6;
                                if (meanMaxLengthByColumn > 100) meanMaxLengthByColumn = 100;
                                column.ColumnWidth = meanMaxLengthByColumn+1;
                                column.NumberFormat = "\'";
                                break;
                            default:
                                column.ColumnWidth = 10;
                                break;
                        }
                        col++;
                    }
                    if (cols > 1111111)
                    {
                        for (int row = 0; row < cols; row++)
                        {
                            worksheet.Rows[row].CellStyle = parStyle;
                        }
                    }
                    // The autofilter covers the header row from the first column to the last
                    // column in use on this sheet.
                    workBook.Worksheets[s].AutoFilters.FilterRange = workBook.Worksheets[s].Range[1+cols, 1, 1+cols,
                                                                            workBook.Worksheets[s].Columns.Count()];
                }

                //end transaction, close cursor
                using (IDbCommand cmd = DbFactory.GetCommand("CLOSE mySelect"))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception exception)
                    {
                        Messages.ShowError(exception.Message, @"Błąd przy  CLOSE mySelect");
                    }
                }

                using (IDbCommand cmd = DbFactory.GetCommand("COMMIT WORK"))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception exception)
                    {
                        Messages.ShowError(exception.Message, @"Błąd przy  COMMIT WORK");
                    }
                }

                Thread.Sleep(200);
                //=========  Save and Dispose document ================
                workBook.SaveAs(pathName);
                workBook.Close();
                engine.ThrowNotSavedOnDestroy = false;
                engine.Dispose();

                // The saved file is launched with its associated application. On this path,
                // temp_excel is left for the next call's DROP to remove.
                Process.Start(pathName);

            }
            catch (Exception exception)
            {
                // On any failure, the handler closes the cursor, commits and drops temp_excel,
                // showing each step's error separately so that one failing step does not stop the
                // others.
                Messages.ShowError(exception.Message, @"Błąd przy generowaniu do excela");
                using (IDbCommand cmd = DbFactory.GetCommand("CLOSE mySelect"))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception exception2)
                    {
                        Messages.ShowError(exception2.Message, @"Błąd przy  CLOSE mySelect");
                    }
                }

                using (IDbCommand cmd = DbFactory.GetCommand("COMMIT WORK"))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception exception2)
                    {
                        Messages.ShowError(exception2.Message, @"Błąd przy  COMMIT WORK");
                    }
                }

                using (IDbCommand cmd = DbFactory.GetCommand("DROP table if exists temp_excel "))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        Messages.ShowError(e.Message, "DROP table if exists temp_excel");
                    }
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = originalCulture;
            }
        }

        /// <summary>
        /// Swaps rows and columns. The first output column keeps the input's first column name.
        /// Each input row becomes a column named by its 1-based position followed by its first
        /// cell, so first cells "A" and "A" give "1A" and "2A", and repeated values cannot collide.
        /// Each remaining input column becomes a row that starts with its name and continues with
        /// its values as strings.
        /// </summary>
        static DataTable GenerateTransposedTable(DataTable inputTable)
        {
            DataTable outputTable = new DataTable();

            // Add columns by looping rows
            // Header row set as column names
            outputTable.Columns.Add(inputTable.Columns[0].ColumnName);
            int rowch = 0;
            foreach (DataRow row in inputTable.Rows)
            {
                rowch++;
                string columnName = rowch + row[0].ToString();
                outputTable.Columns.Add(columnName);
            }

            // Add rows by looping columns        
            for (int rCount = 1; rCount <= inputTable.Columns.Count - 1; rCount++)
            {
                DataRow newRow = outputTable.NewRow();

                // First column is inputTable's Header row
                newRow[0] = inputTable.Columns[rCount].ColumnName;
                for (int cCount = 0; cCount <= inputTable.Rows.Count - 1; cCount++)
                {
                    string colValue = inputTable.Rows[cCount][rCount].ToString();
                    newRow[cCount + 1] = colValue;
                }
                outputTable.Rows.Add(newRow);
            }

            return outputTable;
        }

        /// <summary>
        /// Eksportuje bez subtotalsowych/sumarycznych linii - bez indeksowania -> szybsze przy dużej ilości transakcji
        /// </summary>
        public static void ExportXls2(MyControlPanel panel)
        {
            // Exports the panel's current view rows to a workbook chosen in a save dialog. Row 1
            // holds "Lp" and the column captions, and each data row starts with a running number.
            // Columns are included when Lp is above 0, GridEdit is G or E, the column is shown in
            // both grid and panel, and the controller has it. G columns come before E columns,
            // each group ordered by Lp.
            var ss = panel.MyForm.StatusStip;
            try
            {
                string myFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // The proposed name comes from the panel caption in the user's Personal folder,
                // passed through GetIncrementingFileName.
                var op = new SaveFileDialog()
                {
                    DefaultExt = "xlsx",
                    AddExtension = true,
                    FileName = IOHelper.GetIncrementingFileName(myFolder, panel.PanelParams.Tekst + ".xlsx"),
                    Filter = "Pliki Excel (*.xlsx)|*.xlsx|Pliki Excel (*.xls)|*.xls",
                    InitialDirectory = myFolder
                };
                 if (op.ShowDialog() == DialogResult.OK)
                {
                Cursor.Current = Cursors.WaitCursor;

                string fileName = op.FileName;
                RodoHelper.MyExportRodo("excel", panel.ControlPanelController.From, true, false, false, panel.Text, "", fileName, panel.ControlPanelController.GetSelectQueryRegexReplace(true));

                ExcelEngine excelEngine = new ExcelEngine();
                IApplication application1 = excelEngine.Excel;
                excelEngine.ThrowNotSavedOnDestroy = false;
                
                if (Path.GetExtension(fileName).Contains("xlsx"))
                {
                    application1.DefaultVersion = ExcelVersion.Excel2013;    
                }

                IWorkbook workBook = application1.Workbooks.Create(1);
                IWorksheet worksheet = workBook.Worksheets[0];
                List<string> header = new List<string>();
                int cols = 0;

                header.Add("Lp");
                cols++;
                var fields = panel.PanelParams.Columns    //kolumny do eksportu
                    .Where(
                        c =>
                            c.Value.Lp > 0 &&
                            (c.Value.GridEdit == "G" || c.Value.GridEdit == "E") &&
                            panel.Grid.Model.HideCols[c.Key] == false && panel.GetHideColumn(c.Key) == false &&
                            panel.ControlPanelController.HasColumn(c.Key))
                    .OrderBy(c => c.Value.GridEdit != "G")
                    .ThenBy(c => c.Value.Lp)
                    .Select(c => c.Key).ToList();
                ss.CustomText.Text = " " + OsInfoHelper.MemoryAvailable();
                panel.MyForm.StatusStip.Refresh();

                foreach (string column in fields)
                {
                    string headerText = panel.PanelParams.Columns[column].Tekst;

                    if (string.IsNullOrEmpty(headerText))
                        headerText = column;
                    // A caption already used gets "_" plus the column key. For example, two
                    // columns captioned "Kwota" with keys k1 and k2 give "Kwota" and "Kwota_k2".
                    if (header.Contains(headerText))
                        header.Add(headerText + "_" + column);
                    else
                        header.Add(headerText);
                    cols++;
                }

                worksheet.ImportArray(header.ToArray(), 1, 1, false);
                int i;
                int rows = 0;
                foreach (IGridDataSourceRowView row in panel.ControlPanelController.GetCurrentViewRows())
                {
                    object[] rowvals = new object[cols];
                    i = 0;
                    rowvals[i] = (rows + 1).ToString();
                    i++;
                    foreach (string key in fields)

                    {
                        string mKey = key;
                        // String columns get a leading apostrophe so that Excel keeps them as
                        // text.
                        string kwoteOp = row.GetColumnType(key) == typeof(string) ? "'" : "";
                        bool isDecimal = row.GetColumnType(key) == typeof(decimal);
                        bool isBool = row.GetColumnType(key) == typeof(bool);
                        bool isDateTime = row.GetColumnType(key) == typeof(DateTime);
                        object value = row.GetValue(mKey);

                        // Keys of exactly four characters, "sub1" to "sub8", are written as raw
                        // text with the string prefix, skipping the formatting below.
                        if (key.Length == 4 && key.StartsWith("sub") && '1' <= key[3] && key[3] <= '8')
                        {
                            rowvals[i] = kwoteOp + value.ToString();
                            i++;
                            continue;
                        }

                        if (value != null && !string.IsNullOrEmpty(value.ToString()))
                        {
                            // A key with no grid column but bound to an IExportable control takes
                            // that control's export value. A key found in the grid is formatted by
                            // its type. When neither applies, the slot stays null and the cell is
                            // left empty.
                            int myindx = panel.Grid.Binder.NameToColIndex(key);
                            IExportable exportableControl = panel.BindedControls != null && panel.BindedControls.ContainsKey(key) ? panel.BindedControls[key] as IExportable : null;
                            if (myindx == -1 && exportableControl != null)
                            {
                                rowvals[i] = kwoteOp + exportableControl.GetExportValue(value);
                            }
                            else if (myindx > -1 && value != null)
                            {
                                object y = value;
                                if (y == null)
                                {
                                    rowvals[i] = kwoteOp + "";

                                }
                                else if (isDecimal)
                                {
                                    decimal num;
                                    if (!decimal.TryParse(y.ToString(), out num)) num = 0;

                                    // A scale of -1 in the column parameters becomes 4, and
                                    // precision is the column's Prec plus 12. The result uses a
                                    // comma, so 12.5 with scale 2 becomes "12,50".
                                    short scale = panel.PanelParams.Columns[key].Scale;
                                    if (scale == -1)
                                        scale = 4;
                                    // lepzse wyprowadzanie z przedziałem precision/scale
                                    rowvals[i] =
                                    SqlDecimal.ConvertToPrecScale(new SqlDecimal(num),
                                        panel.PanelParams.Columns[key].Prec + 12,
                                        scale).ToString().Replace(".", ",");
                                }
                                else if (isBool)
                                {
                                    bool boo;
                                    if (!bool.TryParse(y.ToString(), out boo)) boo = false;
                                    // An unparsable value counts as false, so it is written as
                                    // "Nie".
                                    rowvals[i] = boo ? "Tak" : "Nie";
                                }
                                else if (isDateTime)
                                {
                                    DateTime date;
                                    // An unparsable date becomes DateTime.MinValue and is written
                                    // with ToShortDateString.
                                    if (!DateTime.TryParse(value.ToString(), out date)) date = DateTime.MinValue;
                                    rowvals[i] = date.ToShortDateString();
                                }
                                else
                                {
                                    // Other types take the grid's displayed text for grid row
                                    // rows+1, so the n-th exported row is read from grid row n at
                                    // the column index found above.
                                    rowvals[i] = "'" + panel.GetCellText(rows + 1, myindx, true);
                                }


                            }



                        }
                        else
                            rowvals[i] = "";
                        i++;
                    }
                    // Data starts at sheet row 2 because the header occupies row 1.
                    worksheet.ImportArray(rowvals, rows + 2, 1, false);
                    rows++;
                    // Every 100 rows, the status bar shows free memory and the record count.
                    // DoEvents lets the form repaint during a long export.
                    if (rows % 100 == 0)
                    {
                        ss.CustomText.Text = " " + OsInfoHelper.MemoryAvailable() + string.Format(" / Rekord {0}", rows);

                        panel.MyForm.StatusStip.Refresh();
                        Application.DoEvents();
                    }
                }
                ss.CustomText.Text = " " + OsInfoHelper.MemoryAvailable();
                panel.MyForm.StatusStip.Refresh();

                //------------- ustawienie formatowania
               
                ss.CustomText.Text = " " + OsInfoHelper.MemoryAvailable();
                panel.MyForm.StatusStip.Refresh();
                
                i = 0;
                
                // Column 0 holds the running number and gets a narrow numeric format.
                worksheet.Columns[i].ColumnWidth = 6;
                worksheet.Columns[i].NumberFormat = "######";
                worksheet.Columns[i].HorizontalAlignment = ExcelHAlign.HAlignRight;

                i++;
                foreach (string key in fields)
               {
                   // A width strictly between 10 and 2000 is divided by 10, so 850 gives 85. The
                   // type switch below may override it for numeric, date and other non-string
                   // types.
                   if (panel.PanelParams.Columns[key].Width > 10 && panel.PanelParams.Columns[key].Width < 2000)
                   {
                       worksheet.Columns[i].ColumnWidth = (double)panel.PanelParams.Columns[key].Width / 10;
                   }
                        
                        switch (panel.ControlPanelController.GetColumnType(key).ToString())
                        {

                            case "System.Int16":
                                worksheet.Columns[i].ColumnWidth = 6;
                                worksheet.Columns[i].NumberFormat = "######";
                                worksheet.Columns[i].HorizontalAlignment = ExcelHAlign.HAlignRight;
                                break;

                            case "System.Int32":
                                worksheet.Columns[i].ColumnWidth = 6;
                                worksheet.Columns[i].NumberFormat = "##### ###";
                            worksheet.Columns[i].HorizontalAlignment = ExcelHAlign.HAlignRight;
                                break;

                            case "System.Int64":
                                worksheet.Columns[i].ColumnWidth = 7;
                                worksheet.Columns[i].NumberFormat = "##### ### ###";
                                break;

                            case "System.Decimal":
                                worksheet.Columns[i].ColumnWidth = 12;
                                worksheet.Columns[i].NumberFormat = "####### ### ##0.00##";
                            worksheet.Columns[i].HorizontalAlignment = ExcelHAlign.HAlignRight;
                                break;

                            case "System.DateTime":
                                worksheet.Columns[i].ColumnWidth = 10;
                                worksheet.Columns[i].NumberFormat = "yyyy-mm-dd";
                                break;
                            
                            case "System.String":
                                worksheet.Columns[i].HorizontalAlignment = ExcelHAlign.HAlignLeft;
                                break;

                            default:
                                worksheet.Columns[i].ColumnWidth = 10;
                                worksheet.Columns[i].HorizontalAlignment = ExcelHAlign.HAlignLeft;
                            break;
                        }
                        i++;
                      
                     ss.CustomText.Text = " " + OsInfoHelper.MemoryAvailable();
                    panel.MyForm.StatusStip.Refresh();



                }



                //=========  Zapisanie dokumentu ================
                workBook.SaveAs(fileName);
                // The workbook is saved and the engine disposed before the file is launched. The
                // cursor shows AppStarting while the shell starts the viewer.
                workBook.Close();
                excelEngine.Dispose();
                Cursor.Current = Cursors.AppStarting;
                Process.Start(fileName);
                Cursor.Current = Cursors.Default;
              }  
                
            }
            catch (Exception exception)
            {
                Messages.ShowError("Błąd podczas eksportu", exception);
            }
        }

        /// <summary>
        /// Asks for an .xlsx path named after the selected report's "nazwa" cell. It checks
        /// raporty_obiekty for rows with the report's id: if any exist,
        /// SpreadsheetExportHelper.ExportDynamic runs, otherwise ExportSerial. The finished file is
        /// then launched, and the wait cursor is cleared in finally.
        /// </summary>
        public static void ExportReport(MyControlPanel panel)
		{
             string pathName;
            if (!TryGetFileName(panel.ControlPanelController.GetCellValue("nazwa").ToString(), out pathName)) return;
            long id = (long)panel.ControlPanelController.GetCellValue("id");

            string query = "SELECT EXISTS (SELECT 1 FROM raporty_obiekty WHERE id_raporty = :id_raporty)";
            bool isDynamic = false;
            using(IDbCommand cmd = DbFactory.GetCommand(query))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_raporty", id));
                // SELECT EXISTS returns a single boolean, which ExecuteScalar hands back and the
                // cast unboxes.
                isDynamic = (bool)cmd.ExecuteScalar();
            }
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (isDynamic)
                {
                    SpreadsheetExportHelper.ExportDynamic(panel, pathName);
                }
                else
                {
                    SpreadsheetExportHelper.ExportSerial(panel, pathName);
                }
                Cursor.Current = Cursors.AppStarting;
                Process.Start(pathName);
            }
            catch (Exception error)
            {
                Messages.ShowError("Błąd podczas eksportu", error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
		}

        /// <summary>
        /// Asks for a save path in the user's Personal folder, with an incrementing default name.
        /// It returns false on cancel, with path left as "", and also when the extension is not
        /// exactly ".xlsx", a comparison that is case-sensitive, so ".XLSX" is rejected. An
        /// existing file at the path is deleted so that the exporter starts with a new file.
        /// </summary>
        public static bool TryGetFileName(string fileName, out string path)
        {
            path = "";
            string myFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var op = new SaveFileDialog()
            {
                DefaultExt = "xlsx",
                AddExtension = true,
                FileName = IOHelper.GetIncrementingFileName(myFolder, fileName + ".xlsx"),
                Filter = "Pliki Excel (*.xlsx)|*.xlsx",
                InitialDirectory = myFolder
            };
            if (op.ShowDialog() != DialogResult.OK) return false;
            
            path = op.FileName;
            if (Path.GetExtension(path) != ".xlsx")
            {
                Messages.ShowMessage("Błędna nazwa pliku.", "Komunikat");
                return false;
            }
            IOHelper.DeleteFile(path);
            return true;
        }
    }
}

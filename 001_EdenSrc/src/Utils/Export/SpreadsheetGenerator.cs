/*
 * Builds an .xlsx workbook in memory with Syncfusion XlsIO from a report definition stored in the
 * database. Every raporty_style row is first registered as a named workbook style. Then each
 * raporty_obiekty row of the report, in lp order, is handed with this generator to
 * SpreadsheetElementExportFactory and exported. The generator exposes its workbook, worksheet,
 * styles and row/column position publicly. A report is chosen by the panel's current id, by lporz
 * or by name; the last two first ask for a file name and quietly stop when the report is missing
 * or the dialog is cancelled.
 */
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using QualaTro.Algor.Utils;

namespace Eden.Src.Utils.Export
{
    public class SpreadsheetGenerator : ISpreadsheetGenerator, IDisposable
    {
        /// <summary>
        /// The engine owns the workbook; after Dispose the Workbook is no longer usable.
        /// </summary>
        private readonly ExcelEngine engine = new ExcelEngine();
        private readonly IApplication application;

        public IWorkbook Workbook { get; }
        public IWorksheet Worksheet { get; set; }

        public MyControlPanel Panel { get; }

        public SpreadsheetStylesManager Styles { get; private set; }

        public int CurrentRow { get; set; }
        public int CurrentColumn { get; set; }

        public bool OpenAfterSave { get; set; } = true;
        public bool ShowSaveDialog { get; set; } = true;

        public event Action<SpreadsheetSelectArgs> SelectNeeded;

        public const string StyleColumn = "id_raporty_style";
        public const string NoStyle = "Empty";

        public const string Row = "ROW";
        public const string Column = "COL";

        public SpreadsheetGenerator(MyControlPanel panel)
        {
            Panel = panel;

            application = engine.Excel;
            application.DefaultVersion = ExcelVersion.Excel2013;

            // Created with one worksheet, which Worksheet starts on; the setter is public, so it
            // can be switched to another sheet.
            Workbook = application.Workbooks.Create(1);
            Worksheet = Workbook.Worksheets[0];

            Styles = new SpreadsheetStylesManager(Workbook);
        }

        public void Generate(string fileName)
        {
            // The id cell must hold a boxed long, or the cast throws.
            long raportId = (long)Panel.ControlPanelController.GetCellValue("id");
            Generate(fileName, raportId);
        }

        /// <summary>
        /// Styles are registered before objects are exported, so every style-{id} name exists
        /// before any element runs. The file is saved before it is opened.
        /// </summary>
        public void Generate(string fileName, long raportId)
        {
            AddStyles();
            AddObjects(raportId);

            Workbook.SaveAs(fileName);

            if (OpenAfterSave)
            {
                // Opens the file with its associated application; any failure only shows a
                // message.
                try { Process.Start(fileName); }
                catch { Messages.ShowMessage("Błąd podczas otwierania pliku"); }
            }
        }

        /// <summary>
        /// COALESCE maps a null id to -1, and a missing row gives a null scalar that ?? also turns
        /// into -1, which CheckAndGenerate treats as not found.
        /// </summary>
        public void Generate(int lp)
        {
            long raportId;

            using (var cmd = DbFactory.GetCommand($"SELECT COALESCE(id, -1) FROM raporty WHERE lporz = {lp}"))
            {
                raportId = (long)(cmd.ExecuteScalar() ?? -1L);
            }

            CheckAndGenerate(raportId);
        }

        /// <summary>
        /// Reachable only through the interface; it looks the report up by name with a bound
        /// parameter instead of by number.
        /// </summary>
        void ISpreadsheetGenerator.Generate(string name)
        {
            long raportId;

            using (var cmd = DbFactory.GetCommand("SELECT COALESCE(id, -1) FROM raporty WHERE nazwa = :name"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter(":name", name));
                raportId = (long)(cmd.ExecuteScalar() ?? -1L);
            }

            CheckAndGenerate(raportId);
        }

        /// <summary>
        /// -1 means no report, and a null or empty file name means the save dialog was cancelled;
        /// both end without output.
        /// </summary>
        private void CheckAndGenerate(long raportId)
        {
            if (raportId == -1)
                return;

            var fileName = GetFileName(raportId);

            if (string.IsNullOrEmpty(fileName))
                return;

            Generate(fileName, raportId);
        }

        /// <summary>
        /// The dialog starts in the user's personal folder with the report name filled in, and
        /// Cancel returns null. With the dialog turned off, or an empty name chosen, a temporary
        /// .xlsx path from IOHelper is used.
        /// </summary>
        private string GetFileName(long raportId)
        {
            string fileName = null;

            string initialFileName;
            using (var cmd = DbFactory.GetCommand($"SELECT nazwa FROM raporty WHERE id = {raportId}"))
            {
                initialFileName = (string)cmd.ExecuteScalar();
            }

            if (ShowSaveDialog)
            {
                var dialog = new SaveFileDialog
                {
                    DefaultExt = "xlsx",
                    AddExtension = true,
                    FileName = initialFileName,
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                };

                bool result = dialog.ShowDialog() == DialogResult.OK;
                if (!result) return null;

                fileName = dialog.FileName;
            }

            if (string.IsNullOrEmpty(fileName))
                fileName = IOHelper.GetTempFileName(".xlsx");

            return fileName;
        }

        /// <summary>
        /// Registers every stored style, not only those used by this report.
        /// </summary>
        private void AddStyles()
        {
            using (var cmd = DbFactory.GetCommand("SELECT * FROM raporty_style"))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    var style = SpreadsheetStyle.FromIDataReader(reader);
                    Styles.AddStyleToWorkbook(style);
                }
            }
        }

        /// <summary>
        /// Elements are read into a list first, so the reader is closed before any exporter runs
        /// its own commands.
        /// </summary>
        private void AddObjects(long raportId)
        {
            string select = $@"
                SELECT id, id_raporty_style, range, function, parameter
                FROM raporty_obiekty
                WHERE id_raporty = {raportId}
                ORDER BY lp
            ";

            var objects = new List<SpreadsheetElement>();
            using (var cmd = DbFactory.GetCommand(select))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    var element = SpreadsheetElement.FromIDataReader(reader);
                    objects.Add(element);
                }
            }

            foreach (var element in objects)
            {
                var export = SpreadsheetElementExportFactory.Create(this, element);
                export.Export();
            }
        }

        /// <summary>
        /// With no subscriber, nothing happens and args stay as they were.
        /// </summary>
        public void OnSelectNeeded(SpreadsheetSelectArgs args)
        {
            SelectNeeded?.Invoke(args);
        }

        public void Dispose()
        {
            engine.Dispose();
        }
    }
}

/*
 * Offers two Excel export paths for a control panel, each logging the export through
 * RodoHelper.MyExportRodo first. ExportSerial streams the report's cursor batch by batch into a
 * SpreadsheetML writer, or writes headers only when there are no rows. ExportDynamic builds a
 * styled workbook from stored report objects with SpreadsheetGenerator.
 */
using Syncfusion.XlsIO;

namespace Eden.Src.Utils.Export
{
    public static class SpreadsheetExportHelper
    {
        public static void ExportSerial(Gui.Controls.MyControlPanel panel, string fileName)
        {
            using (var report = new ReportExport())
            {
                report.Build(panel);

                using (var writer = new SpreadsheetML(panel, fileName))
                {
                    // Logged after Build, so report.Select already holds the resolved query; the
                    // handlers are attached before StartExport because both events fire inside it.
                    AlgorEngine.RodoHelper.MyExportRodo("excel", "", false, false, false, "OpenExcel", "", fileName, report.Select);
                    report.NoRows += Export_NoRows; 
                    report.Export += Export_Export;
                    report.StartExport(writer); 
                }
            }
        }
        /// <summary>
        /// The exporter passed to StartExport must be a SpreadsheetML, or the cast throws.
        /// </summary>
        private static void Export_Export(object exporter, System.Data.IDataReader dr, int numberOfExports)
        {
            var writer = (SpreadsheetML)exporter;
            writer.Fill(dr);
        }
        /// <summary>
        /// Empty result: only the column headers taken from the reader are written.
        /// </summary>
        private static void Export_NoRows(object exporter, System.Data.IDataReader dr)
        {
            var writer = (SpreadsheetML)exporter;
            writer.FillSchemaOnly(dr);
        }
        public static void ExportDynamic(Gui.Controls.MyControlPanel panel, string fileName)
        {
            AlgorEngine.RodoHelper.MyExportRodo("excel", "", false, false, false, "OpenExcel", "", fileName, "");
            using (var generator = new SpreadsheetGenerator(panel))
            {
                generator.Generate(fileName);
            }
        }
    }
}

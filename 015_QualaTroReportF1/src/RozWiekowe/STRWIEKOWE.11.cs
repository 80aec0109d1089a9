using QualaTro.Algor;
using CReport = QualaTro.PdfElements.CReport;
using CPanel = QualaTro.PdfElements.CPanel;
using CField = QualaTro.PdfElements.CField;
using CTable = QualaTro.PdfElements.CTable;
using CItem = QualaTro.PdfElements.CItem;
using Database;



namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class STRWIEKOWE : ReportBase
    {
        /// <summary>
        /// Adds no setup of its own; the parameterless ReportBase constructor still runs first, and
        /// other partial parts supply the members.
        /// </summary>
        public STRWIEKOWE()
        {
        }
    }
}

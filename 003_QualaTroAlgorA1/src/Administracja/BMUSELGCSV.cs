/*
 * Exports the report as CSV only when CanGenerateReport allows it; otherwise shows a message.
 */
using QualaTro.Algor.Core;
namespace QualaTro.Algor.A1.Administracja{
public class BMUSELGCSV : AlgorBase{
public void A00(){
    if (!this.CanGenerateReport())
    {
        Show("Nie masz uprawnień do generowania raportu");
        return;
    }

    ExportReportCsv();
}
}}

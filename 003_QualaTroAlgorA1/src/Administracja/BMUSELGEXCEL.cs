/*
 * After the permission check, a non-empty szablon1 hands the work to BMUSELG1; otherwise the
 * built-in Excel export runs.
 */
using QualaTro.Algor.Core;
namespace QualaTro.Algor.A1.Administracja{
public class BMUSELGEXCEL : AlgorBase{
public void A00()
{
    if (!this.CanGenerateReport())
    {
        Show("Nie masz uprawnień do generowania raportu");
        return;
    }

    if (!IsEmpty(((object[])ReadField("szablon1"))[0]))
    {
        RunAlgor("BMUSELG1");
        return;
    }

    ExportReportExcel();
}
}}

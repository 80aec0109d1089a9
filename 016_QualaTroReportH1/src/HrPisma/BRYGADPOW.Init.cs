/*
 * Overrides the report's Init step so that it only calls Rozmiar(0, 0).
 */
using QualaTro.Algor;
using File = System.IO.File;
using System.IO;


namespace QualaTro.Report.H1.HrPisma
{
    public partial class BRYGADPOW : ReportBase
    {
        public override void Init()
        {
            Rozmiar(0, 0);    //bez parametrów
        }
    }
}

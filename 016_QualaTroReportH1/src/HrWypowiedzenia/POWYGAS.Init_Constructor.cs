/*
 * Report class: the Init override calls Rozmiar(0, 0) then Skala(1, 100), and the constructor is
 * empty.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class POWYGAS : ReportBase
    {
        public override void Init()
        {
            Rozmiar(0, 0);
            Skala(1, 100);
        }
        public POWYGAS()
        {
        }
    }
}

/*
 * Part of the SKIERBADFALCK report; its Init override passes zero and zero to Rozmiar.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class SKIERBADFALCK : QualaTro.Algor.ReportBase
    {


        public override void Init()
        {
            this.Rozmiar(0, 0);
        }
    }
}

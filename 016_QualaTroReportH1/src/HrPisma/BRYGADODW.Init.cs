/*
 * Overrides the inherited Init so that it only calls Rozmiar(0, 0).
 */
namespace QualaTro.Report.H1.HrPisma
{
    using System.Runtime.CompilerServices;
    using Algor;

    public partial class BRYGADODW : ReportBase
    {

        public override void Init()
        {
            Rozmiar(0, 0);
        }
    }
}

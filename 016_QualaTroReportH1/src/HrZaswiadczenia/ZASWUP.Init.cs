/*
 * Initializes the ZASWUP report by calling Rozmiar with zero arguments, then Skala with 1 and 100.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    // <inheritdoc />
    public partial class ZASWUP : ReportBase
    {
        // <inheritdoc />
        public override void Init()
        {
            // Both default(int) arguments evaluate to 0.
            Rozmiar(default(int), default(int));
            Skala(1, 100);
        }
    }
}

/*
 * Overrides the report's Init so that it calls Rozmiar with 0, 0 and then Skala with 1, 100.
 */
namespace QualaTro.Report.H1.HrKary
{
    using QualaTro.Algor;
    using QualaTro.Report.H1;

    public partial class UPOMNIE : ReportBase
    {
        /// <summary>
        /// Init
        /// </summary>
        public override void Init()
        {
            Rozmiar(0, 0);
            Skala(1, 100);
        }
    }
}

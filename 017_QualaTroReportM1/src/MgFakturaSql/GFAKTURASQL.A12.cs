/*
 * Adds to the partial GFAKTURASQL report class a method A12 with no statements.
 */
namespace QualaTro.Report.M1.MgFakturaSql
{
    using QualaTro.Algor;

    public partial class GFAKTURASQL : ReportBase
    {
		/// <summary>
		/// Calling it returns at once and changes no report state.
		/// </summary>
		public void A12()
        {
		}
    }
}

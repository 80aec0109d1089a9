/*
 * Overrides the report's Init to pass fixed arguments to Rozmiar, then Skala.
 */
using QualaTro.Algor;



namespace QualaTro.Report.H1.HrWypowiedzenia
{
	public partial class ROZART34 : ReportBase
	{
		public override void Init()
		{
			Rozmiar(0, 0);
			Skala(1, 100);

		}
	}
}

/*
 * Init override calls Rozmiar, then Skala, each with fixed constant arguments.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
	public partial class ROZART33 : ReportBase
	{
		public override void Init()
		{
			Rozmiar(0, 0);
			Skala(1, 100);
		}
	}
}

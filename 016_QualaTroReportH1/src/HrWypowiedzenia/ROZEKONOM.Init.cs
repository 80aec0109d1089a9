/*
 * Overrides Init so the report calls Rozmiar(0, 0), then Skala(1, 100).
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia {
  public partial class ROZEKONOM : ReportBase {
		public override void Init() {
			Rozmiar(0, 0);
			Skala(1, 100);
		}
	}
}

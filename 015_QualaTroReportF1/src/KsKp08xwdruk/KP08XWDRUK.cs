/*
 * Overrides Init to configure the report through four setup calls with fixed arguments.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKp08xwdruk
{
	public partial class KP08XWDRUK : ReportBase
	{
		public override void Init()
		{
			Rozmiar(0, 0);
			Orientacja(true);
			Podajnik(1);
			Skala(1, 100);
		}
	}

}

/*
 * Overrides the report initialisation so it only calls Rozmiar with zeros.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZleceniowka
{
public partial class SKIERBADZLEC : ReportBase
{
	public override void Init()
	{
		this.Rozmiar(0,0);
	}
}
}

/*
 * Declares a ReportBase subclass with one string field starting empty and an empty constructor.
 */
using QualaTro.Algor;
namespace  QualaTro.Report.F1.KsDokKsiegowe 

{
public partial class BKR01DRU1 : ReportBase {
      string lp_dz = "";
     	public BKR01DRU1()
		{
		}
}
}

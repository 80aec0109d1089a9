/*
 * Writes the sheet's totals row, putting the two time spans as hours.minutes numbers beside two
 * values from t2.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.BudzetMeldunki1
{
	public partial class MELDZIEN: ReportBase
	{		
		#region Arkusz Excela
		public void A02()
		{
// Hours and minutes are joined with a dot, so 7 h 30 m becomes 7.30.
var savdpr = ToDecimal(ToString(SpanToX(ToString(sp_prac), "h")) + "." + ToString(SpanToX(ToString(sp_prac), "m")));
var savdpt = ToDecimal(ToString(SpanToX(ToString(sp_nad), "h")) + "." + ToString(SpanToX(ToString(sp_nad), "m")));

DruP("p05","","","","","","","","", "Razem:", savdpr, "", savdpt, "", "", t2[18], t2[19]);
		x = 2;
		}
		#endregion Arkusz Excela

	}

}

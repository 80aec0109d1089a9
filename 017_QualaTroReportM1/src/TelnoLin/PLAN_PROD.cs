/*
 * Extends the partial report class with a field typed as object and a method that sets x to 1.
 */
using System.Web;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Drawing.Printing;


using QualaTro.Algor;
using QualaTro.Report.M1;

namespace QualaTro.Report.M1.TelnoLin
{
	public partial class PLAN_PROD : ReportBase
	{
		
		object week_old;
		public void A90()
		{
			x = 1;
		}
	}
}

/*
 * Adds to the partial report class GFAKTURA9 a method, A12, that does nothing.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using JetBrains.Annotations;

namespace QualaTro.Report.M1.MgFaktura9
{
	public partial class GFAKTURA9:ReportBase
	{
		#region A12
	    public void A12()
	    {
	    }
	    #endregion
	}
}

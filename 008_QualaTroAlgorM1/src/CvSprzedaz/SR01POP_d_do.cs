/*
 * Reads d_od and d_do, passes them as date parameters to the database function mg.il_mc, and saves
 * the result's first value into il_mc.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
using QualaTro.Algor.M1;
namespace QualaTro.Algor.M1.CvSprzedaz
{
	public class SR01POP_d_do : AlgorBase
	{
		public void A03()
		{
			// The order of names makes TGr[0] the start date and TGr[1] the end date below.
			base.TGr = (object[])base.ReadField(new string[] { "d_od", "d_do" });
			base.SqlSetCommand(" SELECT mg.il_mc(:_d_od::date,:_d_do::date) ", 0);
			this.SqlAddParameter("_d_od", base.TGr[0]);
			this.SqlAddParameter("_d_do", base.TGr[1]);
			base.SqlOpenQuery(0, null);
			base.IlMc = (object[])base.ReadSelect(0);
			this.SaveField("il_mc", base.IlMc[0]);
		}
	}
}

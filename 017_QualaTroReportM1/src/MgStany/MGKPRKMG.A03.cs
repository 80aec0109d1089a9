/*
 * Prints a report summary row labelled "OGÓŁEM" through DruP, passing two totals from t3 and their
 * difference as the last three columns.
 */
using QualaTro.Algor;

#pragma warning disable 169

namespace QualaTro.Report.M1.MgStany

{
  public partial class MGKPRKMG:ReportBase
	{
		public void A03()
		{
			this.b1=0;
			if(this.b1>0)
			{
				this.DruP("p13", "", "", "", "", "", this.t3[5], this.t3[6], this.t3[6]-this.t3[5]);
				this.DruP("p11", "", "", "", "", "", this.t3[7], this.t3[8], this.t3[8]-this.t3[7]);
				this.DruP("p03", "", "", "OGÓŁEM", "", "", this.t3[5]+this.t3[7], this.t3[6]+this.t3[8], this.t3[6]+this.t3[8]-this.t3[5]-this.t3[7]);
			}
			else 
			{
				// The last value is t3[6] minus t3[5], so t3[5]=120 and t3[6]=150 give 30.
				this.DruP("p03", "", "", "OGÓŁEM", "", "", this.t3[5], this.t3[6], this.t3[6]-this.t3[5]);
			}
		}
	}
}

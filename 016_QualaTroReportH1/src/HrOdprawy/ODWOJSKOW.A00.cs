/*
 * Defaults an empty datap, resets lp, runs steps 90 and 91, then sorts with tables 4 and 120.
 */
namespace QualaTro.Report.H1.HrOdprawy
{
	using QualaTro.Algor;
	public partial class ODWOJSKOW : ReportBase
	{
		public void A00()
		{ 
			if (IsEmpty(datap)) datap = DataNowD();
			this.lp= 0;
			this.RunAlgor(raportShort,90);
			this.Header(raportShort,91);

			// Both tables are stored before SqlSorti receives them.
			this.TOrder =this.Tabl(4);
			this.TKumul =this.Tabl(120);
            SqlSorti("t",this.TOrder,this.TKumul);

		}
	}
}

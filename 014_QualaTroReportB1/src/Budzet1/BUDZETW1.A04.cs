namespace QualaTro.Report.B1.Budzet1
{
	public partial class BUDZETW1 : QualaTro.Algor.ReportBase
	{
		public void A04()
		{

			if ( n0 == 4 ) 
			{
				DruY("p01",t5[20],t5[21],t5[0],t5[1],t5[2],t5[3],t5[4],t5[5],t5[6],t5[7],t5[8],t5[9],t5[10]);
			}
			else
			{

				if ( lp_5 > 1 ) 
				{
					// Short form keeps only t5[20], t5[21] and t5[9].
					DruY("p01",t5[20],t5[21],"","","","","","","","","",t5[9], "");
				}
			}
			lp_5 = 0;

			// When lp_4 is zero, t5 is copied into t4; later rows add to it.
			if( lp_4 == 0  )
			{
				t4 = TablCopy(t5);
			}else{
				t4 = TablSum(t4,t5);// u t5 je record, u t4 se nalazi parcijalna suma za prozor
			}
			lp_4 = lp_4 + 1;
		}
	}
}

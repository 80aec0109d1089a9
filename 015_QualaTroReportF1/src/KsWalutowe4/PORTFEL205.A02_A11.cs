/*
 * A11 sums each row's t amounts into group fifo totals and keeps its balance values; A02 passes
 * these to DruP, adds them to running totals and zeroes them.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe4 {
	public partial class PORTFEL205 : ReportBase {

		public void A02() {

			// With lp at zero, the next A11 call clears the group fifo sums.
			lp=0;



			DruP("p11",kon,"","",wal,"","","Sumy fifo","","","",fif_w0,fif_z0);
			DruP("p12","","","","","","","Sumy bilansowe","","","",bil_w0,bil_z0);


			fif_z=fif_z+fif_z0;
			fif_z0=0m;

			fif_w=fif_w+fif_w0;
			fif_w0=0m;

			bil_z=bil_z+bil_z0;
			bil_z0=0m;

			bil_w=bil_w+bil_w0;
			bil_w0=0m;

		}


		public void A11() {

		if(lp==0)				{fif_w0=0m;
							fif_z0=0m;
								}

			lp=lp+1;


			kon = (t[1]);
			wal = (t[11]);//INVOICE_CODE_W2
			naz = (t[18]);
			fif_w0=fif_w0+ t[16];//TRANS_AMOUNT_D
			fif_z0=fif_z0+ t[17];//TRANS_AMOUNT_K
			// Balance values are overwritten rather than summed, so each group keeps its last
			// row's values.
			bil_w0=t[19];//SUMBILDT
			bil_z0=t[21];//SUMBILKT

		}
	}
}

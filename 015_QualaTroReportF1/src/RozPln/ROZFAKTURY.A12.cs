/*
 * Takes the current row t2, passes several of its columns and column 8 minus column 9 to DruY,
 * then adds the row to running total t3n or t3z, chosen by the "N" or "Z" flag in column 0.
 */
using System;
using S = System.String;
using I = System.Int32;
using D = System.Double;
using DT = System.DateTime;

namespace QualaTro.Report.F1.RozPln
{
public partial class ROZFAKTURY : QualaTro.Algor.ReportBase
{

	public void A12 ()
	{
		this.naz_kon  =     this.t2 [11] ;
		this.nip      =     this.t2 [14] ;
		this.nz       =     this.t2 [ 0] ;
		this.DruY (this.p02, this.nz, this.t2 [10], "", "", this.naz_kon, "", "", "", this.t2 [8], this.t2 [9], this.t2 [8] - this.t2 [9]);
		this.lp_2 = 0;
		if (this.nz  == "N")
		{
			if (this.lp_3 == 0) this.t3n =        this.TablCopy (this.t2 );
			else                this.t3n =        this.TablSum  (this.t3n, this.t2 );
		}
		if (this.nz  == "Z")
		{
			if (this.lp_3 == 0) this.t3z =        this.TablCopy (this.t2 );
			else                this.t3z =        this.TablSum  (this.t3z, this.t2 );
		}
		// While lp_3 is zero the row is copied instead of summed, so the counter must rise only
		// after both branches.
		this.lp_3 = this.lp_3 + 1;
	}

}
}

/*
 * Increments k_max, then passes tq[0], tq[1] and tq[2] through TablAdd and stores the results back
 * into tq0, tq1 and tq2.
 */
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Data.OleDb;



using QualaTro.Algor;
using QualaTro;

namespace QualaTro.Report.F1.KsKartaKalk3
{
	public partial class KARTAKALK3:ReportBase
	{
	public void A31(){ // KartaKalk3b
//VARIAVELS

//LOGIKA

k_max=k_max+1;
							tq0=TablAdd(tq0, tq[0]);
							tq1=TablAdd(tq1, tq[1]);
							tq2=TablAdd(tq2, tq[2]);
}

}}

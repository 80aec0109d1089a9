/*
 * Sets lp to the position in TLP of the entry whose string form matches t1[0].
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
	public void A60(){ // KartaKalk3
//VARIAVELS
var tdia=t1[0];
//LOGIKA

{lp=0;
i=-1;
foreach(var t in TLP){
 // The last match wins, and with no match lp stays 0.
 i=i+1; if(ToString(t)==ToString(tdia)) lp=i;
}
}

}}}

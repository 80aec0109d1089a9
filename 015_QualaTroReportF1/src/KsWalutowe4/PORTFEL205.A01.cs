/*
 * Prints one report row per call, printing a header and zeroing the fif totals on the first call,
 * then alternating row styles and summing t[16] and t[17].
 */
using QualaTro.Algor;
using QualaTro.Report.F1;
namespace QualaTro.Report.F1.KsWalutowe4 {
	public partial class PORTFEL205:ReportBase {
	public void A01() {
if (lp==0){
		b_color=true;
		fif_w0 =0m;
		fif_z0=0m;
		DruP("p10",t[1],"","",t[11],"",t[18],
"","","","","","","","","","","","","","","","","","","");
};
lp+=1;
// Toggling before the test means the first row, after b_color is set true, prints as "p02" and
// later rows alternate.
b_color=!b_color;
if(b_color){
DruP("p01",lp,t[3],t[4],t[5],t[6],t[8],t[9],t[13],t[14],t[15],t[16],t[17]);
}else{
DruP("p02",lp,t[3],t[4],t[5],t[6],t[8],t[9],t[13],t[14],t[15],t[16],t[17]);
}
kon=t[1];
wal=t[11];
fif_w0+=t[16];
fif_z0+=t[17];
bil_w0=t[19];
bil_z0=t[21];
}

}

}

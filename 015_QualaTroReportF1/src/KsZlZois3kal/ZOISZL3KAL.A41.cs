/*
 * Prints the t1[0] section only when its table has rows, adding the R totals into ty and writing
 * p41, p03 and p42 rows, with a net of tx[10] and tx[11] when both are nonzero.
 */
using System.Dynamic;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsZlZois3kal {
public partial class ZOISZL3KAL:ReportBase
    {   
            public void A41()
            { if(DTVCount("Q" + t1[0])>0) {
            fl_r = true;
            DTVDruQ("Q" + t1[0], p127, TQ, "R,-1,14,15,4,5,6,7,8,9,10,11,12,13");

            fl_r = false;

tx = DTVTabl("R", "_");
ty = TablSum(ty, tx);              

DruP(new [] { "p41", "", "", "", "", "", "", "", "", "", "", "", "", "" }); LineMove(-1, "p41"); 
imax = DruY("p03", tx[2], t1[1], tx[4], tx[5], tx[6], tx[7], tx[8], tx[9], tx[10], tx[11]);

// For example, tx[10]=500 and tx[11]=200 prints 300 in the first slot; when the values are
// reversed, the 300 goes in the second.
if (tx[10] != 0m && tx[11] != 0m) {
        LineMove(-1, 1);
		if (imax > 0) {
			// Steps back over the imax lines DruY wrote, prints the net, then moves imax-1
			// forward.
			LineMove(-imax, "p03");
            if(tx[10] >= tx[11]) {
            DruP("p03", "", "", "", "", "", "", "", "", tx[10] - tx[11], ""); }
            else {
            DruP("p03", "", "", "", "", "", "", "", "", "", tx[11] - tx[10]);
            }
            LineMove(imax - 1, "p03");
        
        } else {
            if(tx[10] >= tx[11]) {
            DruP("p03", "", "", "", "", "", "", "", "", tx[10] - tx[11], ""); }
            else {
            DruP("p03", "", "", "", "", "", "", "", "", "", tx[11] - tx[10]);
            }
        }
    }
        LineMove(-1,"p42");
   
// R is dropped only after ty has taken its totals.
DruP(new [] { "p42", "", "", "", "", "", "", "", "", "", "", "", "", "" }); DTVRemove("R");
    }}

}
}

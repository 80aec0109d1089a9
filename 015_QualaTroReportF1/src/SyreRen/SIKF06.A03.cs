/*
 * Closes a group: adds its ko_ totals to the ra_ sums, adds the net to sko_f or sko_z, prints a
 * Razem and Saldo summary when lp_3 exceeds 1, then zeroes lp_3 and the ko_ totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.SyreRen
{
public partial class SIKF06 : ReportBase
{
    public void A03()
    {
        fl_nag = false;
        ra_f = ra_f + ko_f;              // ra_f - suma ra_f z DT
        ra_z = ra_z + ko_z;              // ra_z - suma ra_z z DT
        ra_o = ra_o + ko_o;              // ra_o - suma ra_o z DT
        // E.g. ko_f 120 and ko_z 80 add 40 to sko_f; equal totals add 0 to sko_z.
        if (ko_f > ko_z) {                 // Obrot lagodny
            sko_f = sko_f + ko_f - ko_z;
        }
        else {                               // Obrot gorczy
            sko_z = sko_z + ko_z - ko_f;
        }
        LineMove(-1, "p30");
        DruP("p30", "", "", "", "", "", "", "", "");
        if (lp_3 > 1)
        for(int i=0;i<2;i++){
            AutoMin(i);
            DruY("c01", t2[0], naz_kon);
            LineMove(-.5, "c01");
            il_linii = DruY("p10", null, null, null, null, null, "Razem", ko_f, ko_z); // przedruk naglowka
            // Saldo goes under the larger total; equal totals print a blank line instead.
            if(ko_f>ko_z){
                DruP("p30", "", "", "", "", "", "Saldo", ko_f-ko_z, "");
                }else if(ko_f<ko_z){
                DruP("p30", "", "", "", "", "", "Saldo", "", ko_z-ko_f);
                }else{
                LineMove(-1, "p30");
                DruP("p30", "", "", "", "", "", "", "", "");
            }
        }
        if (lp_3 > 0)  {
            LineMove(-1, "p30");
            DruP("p30", "", "", "", "", "", "", "", "","");
        lp_4 = lp_4 + 1;LineMove(15, 1);}
        // Reset comes last because the summary above still reads ko_f and ko_z.
        lp_3 = 0;ko_f = 0m;ko_z = 0m;ko_o = 0m;
    }
}
}

/*
 * Prints P, D and summary rows from t3p and t3d, then adds those tables into the running totals
 * t4p and t4d.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGEWID : ReportBase
    {
     public void A03() { 
// With n_synt below 2, rows print only when lp_3 exceeds 1.
if ( n_synt<2 ? lp_3>1 : true ){
b=1;   
} else {
b=0; }
if (b==1){
DruP("p13",t1[0],t1[1],t1[2],"       ","","","P",t3p[0],t3p[1],t3p[2],t3p[3],t3p[0]-t3p[2],t3p[1]-t3p[3]);
DruP("p13","   ",t1[4],"","            ","","","D",t3d[0],t3d[1],t3d[2],t3d[3],t3p[0]-t3p[2]+t3d[0]-t3d[2],t3p[1]-t3p[3]+t3d[1]-t3d[3]);
DruP("p03",t1[0],t1[1],"","Razem indeks","","","N",t3p[0]+t3d[0],t3p[1]+t3d[1],t3p[2]+t3d[2],t3p[3]+t3d[3],t3p[0]-t3p[2]+t3d[0]-t3d[2],t3p[1]-t3p[3]+t3d[1]-t3d[3]);
}
lp_3=0;
// When lp_4 is 0, the tables are copied to seed the totals.
if (lp_4==0){
t4p=TablCopy(t3p); 
t4d=TablCopy(t3d); 
} else {
t4p=TablSum(t4p,t3p); 
t4d=TablSum(t4d,t3d); 
}
lp_4=lp_4+1;
}    
    }
}

/*
 * Keeps per-group and overall running sums of t2 columns 3 and 4: A10 zeroes them before SqlSorti
 * runs, A11 adds each row, and A12 passes the group sums to DruP and resets them.
 */
using System.Dynamic;
using System.Runtime.CompilerServices;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsDzienniki{
public partial class DZIENDOWOD:ReportBase { dynamic sum_ma,sum_ma_all,sum_wn,sum_wn_all;
    public void  A10(){A82 ();;sum_wn= 0;
                   sum_ma= 0;
                   sum_wn_all= 0;
                   sum_ma_all= 0;
                    TOrder=Tabl (new object[]{0});TKumul=Tabl (new object[]{7,3});
             SqlSorti ("t2","TOrder","TKumul",11);;} 
    public void  A11(){;sum_wn=sum_wn + t2[3];
                   sum_ma=sum_ma + t2[4];
                   sum_wn_all=sum_wn_all + t2[3];
                   sum_ma_all=sum_ma_all + t2[4];
                    // Keeps only the first three characters of column 1, so "201-05" gives "201".
                    konto=Substring (t2[1],0,3);
                   sd=t2[5];;} 
    public void  A12(){;DruP ("p02","","","","","","","","","",konto,"","","","",sum_wn,sum_ma);
                   // Only the group sums are reset; the _all sums keep growing across groups.
                   sum_wn= 0;
                   sum_ma= 0;;} }
}

/*
 * Prints each record t as a row, starting a new page and zeroing totals when t[16] changes, and
 * summing signed amounts for rows not marked "N".
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe {
public partial class BKR03DRU1:ReportBase {

#region ZmiennePozostale
  public void A01() { 
     d_new=t[16];
     if ( d_old!=d_new ) { 
        // The first group stays on the current page; only later groups start a new page and part.
        if ( il_s==1) il_s=il_s+1; else { NowaStrona(); PartAdd(true); }
        d_old=d_new;
        d_ks="";
        sum=0;
        kon_rap="";
        ts=Tabl(0m,0m);  tr=Tabl(0m,0m);
        tobr=Tabl(0m,0m);  tobrp=Tabl(0m,0m);
     }
 
     if (t[6]=="N") { DruP("p03",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[12],t[8],t[9],t[10]);
     } else {
        DruP("p05",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[12],t[8],t[9],t[10]);
        // Types "3" and "4" subtract, so t[9]=100 lowers each total by 100.
        op=(t[7]=="3" || t[7]=="4") ? -1 : 1;
        // Rows with t[13] set add only to tobrp.
        if (!t[13]) {
            tobr[0]=tobr[0]+op*t[9];     
            tobr[1]=tobr[1]+op*t[10];     
            ts[0]=ts[0]+op*t[9];     
            ts[1]=ts[1]+op*t[10];     
            tr[0]=tr[0]+op*t[9];     
            tr[1]=tr[1]+op*t[10];     
        } else {
            tobrp[0]=tobrp[0]+op*t[9];     
            tobrp[1]=tobrp[1]+op*t[10];     
        }
     }
     // Keeps the latest non-empty t[14] with its t[15].
     if (!IsEmpty(t[14])) {
        d_ks=t[14];
        osoba=t[15];
     }
  }
#endregion
}
}

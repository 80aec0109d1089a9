/*
 * Prints one row of t and keeps per-group totals. When t[16] changes, it resets those totals and
 * starts a new page, except when il_s is 1. Rows where t[6] is "N" are printed with p03 and add
 * nothing to the totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
  public partial class BKR01DRU1:ReportBase
  {
  	public void A01()
    {
      d_new=t[16];
      if (d_old!=d_new)
      { 
        if (il_s==1)
          il_s=il_s+1;
        else
        { 
          NowaStrona();
          PartAdd(true);
        }
        d_old=d_new;
        d_ks="";
        sum=0;
        kon_rap="";
        ts=Tabl(0m,0m);
        tr=Tabl(0m,0m);
        tobr=Tabl(0m,0m);
        tobrp=Tabl(0m,0m);
      }
      if (t[6]=="N")
      { 
        DruP("p03",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[12],t[8],t[9],t[10]);
      }
      else
      { 
        DruP("p05",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[12],t[8],t[9],t[10]);
        // Codes "3" and "4" subtract, so t[9]=100 with t[7]="3" lowers tobr[0] by 100.
        op=(t[7]=="3" || t[7]=="4") ? -1 : 1;
        // When t[13] is true, the amounts go only to tobrp.
        if (!t[13])
        { 
          tobr[0]=tobr[0]+op*t[9];
          tobr[1]=tobr[1]+op*t[10];
          ts[0]=ts[0]+op*t[9];
          ts[1]=ts[1]+op*t[10];
          tr[0]=tr[0]+op*t[9];
          tr[1]=tr[1]+op*t[10];
        }
        else
        { 
          tobrp[0]=tobrp[0]+op*t[9];
          tobrp[1]=tobrp[1]+op*t[10];
        }
      }
      // d_ks and osoba keep the last nonempty t[14] and its t[15] in the group.
      if (!IsEmpty(t[14]))
      { 
        d_ks=t[14];
        osoba=t[15];
      }
    }

  }
}

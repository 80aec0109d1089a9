/*
 * Splits consecutive rows into groups by a prefix of column 13 and, for each group, counts the
 * rows and sums columns 7 and 8.
 */
#pragma warning disable 1591

using System;

namespace QualaTro.Report.F1.FiSalda
{
  public partial class SALDAPOTW : QualaTro.Algor.ReportBase
  {
    public void A21()
    {
      // A null value becomes an empty string, so the prefix taken below is always a string.
      t1[13]=Coalesce(t1[13],"");
      if ((Boolean)(sort_com==1))
      {
          {
kontr_new=Substring(t1[13],0,45);
          }
      }
      if ((Boolean)(sort_com==2))
      {
          {
kontr_new=Substring(t1[13],0,55);
          }
      }
      c=",";
      if ((Boolean)(kontr_new!=kontr_old))
      {
          {
// A new group resets the count and both sums, and NR is built from the note number before that
// number is incremented.
kontr_old=kontr_new;lp=0;kw_nal=0m;kw_zob=0m;Kont=(t1[1]);NR=Tabl(Replace(rodz_nr,"#",ToString(nr_noty)));c_kontr=ToString(lp_kontr);b=false;lp_kontr=lp_kontr+1;LineMove(2,1);nr_noty=nr_noty+1;
          }
      }
      lp=lp+1;
      kw_nal=kw_nal+t1[7];
      kw_zob=kw_zob+t1[8];
    }
  }
}

/*
 * Prints the current t values as a report row, stripping volume text from the name when n_indek1
 * is below 7, choosing columns by n_uklad, and adding t[3] to t[7] into running totals.
 */
using System.Windows;
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgAkcyzaNc
{
  using System.Windows;
  using QualaTro.Algor;
  public partial class FASA01CN : ReportBase
  {
    public void A01()
    {
      
      naz = this.t[1];
  if (this.n_indek1 < 7)
  {
naz = Replace(naz,"2L","");
naz = Replace(naz,"1L","");
naz = Replace(naz,"0,75L","");
naz = Replace(naz,"0.75L","");
naz = Replace(naz,"0,75 L","");
naz = Replace(naz,"0,7L","");
naz = Replace(naz,"0.7L","");
naz = Replace(naz,"0,5L","");
naz = Replace(naz,"0.5L","");
  }
if (this.n_uklad == 1)
{
// E.g. t[5]=10, t[3]=3 gives 3.33; a zero t[3] gives 0.
cena1 = t[3] != 0 ? Round(t[5]/t[3],2) : 0d;
DruP("p01",t[10],t[0],naz,t[2],t[3],cena1,t[5],t[6]);
}
else
{
if (this.n_uklad == 2)
{
DruP("p01",t[10],t[0],naz,t[2],t[3],t[5],t[6],t[6]-t[5]);
}
else
{
if (this.n_uklad == 3)
{
cena2n = t[3] != 0 ? Round(t[6]/t[3],2) : 0d;
DruP("p01",t[10],t[0],naz,t[2],t[3],cena2n,t[5],t[6]);
}
else
{
if (this.n_uklad == 4)
{
DruP("p01",t[10],t[0],naz,t[2],t[3],t[4],t[6],t[6]-t[4]);
}
}
}
}
      // Totals grow even when no n_uklad layout printed.
      r_3 = r_3+this.t[3];
      r_4 = r_4+this.t[4];
      r_5 = r_5+this.t[5];
      r_6 = r_6+this.t[6];
      r_7 = r_7+this.t[7];
    }
  }
}

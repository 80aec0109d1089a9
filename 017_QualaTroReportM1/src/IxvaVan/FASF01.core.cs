/*
 * A02 and A03 pass values to DruP: A02 its running n, v, b sums, A03 the r_ totals.
 */
namespace QualaTro.Report.M1.IxvaVan
{
  public partial class FASF01 : QualaTro.Algor.ReportBase
  {
    /// <summary>
    /// The reset follows DruP, so each call passes only the sums gathered since the previous one.
    /// </summary>
    public void A02() { DruP("p02","" , rej, naz, ""   ,""   ,""   ,""   ,""   ,""   ,""   ,n         ,""   ,v,b,""   ,""   ,nw    ,vw    ,bw    ); lp=0;n=0.0m;v=0.0m;b=0.0m;nw=0.0m;vw=0.0m;bw=0.0m;}
    public void A03() { DruP("p03","" ,""   ,"Razem" ,""   ,""   ,""   ,""   ,""   ,""   ,""   ,r_n       ,""   ,r_v,r_b,""   ,""   ,r_nw  ,r_vw  ,r_bw  );}
    
  }
}

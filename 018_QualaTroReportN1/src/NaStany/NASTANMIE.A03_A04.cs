using QualaTro.Algor;

namespace QualaTro.Report.N1.NaStany // NASTANMIE
{
  public partial class NASTANMIE:ReportBase
  {
    /// <summary> DRUKOWANIE Z PG SUMY REJESTRU </summary>
  public void A03() 
    {
      DruP( "p02", "" , "Razem rejestr " + t3[0], "", "", "", "", "", t3[1], t3[2]);
      t4[1] = t4[1] + t3[1]; t4[2] = t4[2] + t3[2];
      // Reset only after its amounts are added to t4 above; clearing earlier would drop this
      // register from the company total.
      t3 = Tabl( null,0,0);
    } 
    /// <summary> DRUKOWANIE Z PG SUMY </summary>
  public void A04()
    {
      // Clearing t4 after printing starts the next company total at zero.
      DruP( "p02", "" , "Razem firma","","","","","",t4[1],t4[2]); t4 = Tabl( null,0,0);
    } 

  }
}

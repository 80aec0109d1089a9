/*
 * Prints the OGÓŁEM total row for og_f and og_z, then their positive difference on a p30 row.
 */
namespace QualaTro.Report.F1.ZenteTro {
  using QualaTro.Algor;

  public partial class RNALKONAUB : ReportBase {

    public void A05() {            
      DruP("p10", "", "", "", "", "", "OGÓŁEM", og_f, og_z);
      // Equal totals print no difference row.
      if (og_f>og_z) {
        DruP("p30", "", "", "", "", "", "", og_f-og_z);
      }
      else if (og_f<og_z) {
        DruP("p30", "", "", "", "", "", "", "", og_z-og_f);
      }       
      LineMove(-1, "p30");
      DruP("p30", "", "", "", "", "", "", "", "", "");
    }
  }
}

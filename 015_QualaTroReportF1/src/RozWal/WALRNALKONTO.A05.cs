/*
 * Prints the report's closing summary rows, labelled OGÓŁEM, Saldo faktur and Saldo kont, then a
 * Saldo row that nets each pair of totals, followed by an empty p20 row.
 */
namespace QualaTro.Report.F1.RozWal {
  using QualaTro.Algor;

  public partial class WALRNALKONTO : ReportBase {
    #region  dokument
    public void A05()
    {
      #region saldo


      // Only the larger side of each pair keeps the difference: og_f_z 150 and og_z_z 100 give
      // sog_f_z 50 and sog_z_z 0, while equal values leave both zero.
      if (og_f_z > og_z_z) {
        sog_f_z = og_f_z - og_z_z;
        sog_z_z = 0m;
      }
      else {
        sog_f_z = 0m;
        sog_z_z = og_z_z - og_f_z;
      }

      if (og_f_w > og_z_w) {
        sog_f_w = og_f_w - og_z_w;
        sog_z_w = 0m;
      }
      else {
        sog_f_w = 0m;
        sog_z_w = og_z_w - og_f_w;
      }

      DruP("p04", "", "", "", "" , "OGÓŁEM", "", "", "", "", "", "", "", "", 
      og_f_w, og_z_w, og_f_z, og_z_z, "", og_o);
      DruP("p04", "", "", "", "" , "Saldo faktur", "", "", "", "", "", "", "", "", 
      rskw_f_w, rskw_z_w, rskw_f_z, rskw_z_z, "", "");
      DruP("p04", "", "", "", "" , "Saldo kont  ", "", "", "", "", "", "", "", "", 
      rsko_f_w, rsko_z_w, rsko_f_z, rsko_z_z, "", "");
      // The Saldo row is printed only when at least one pair does not cancel out.
      if (sog_f_z != 0 || sog_z_z != 0 || sog_f_w != 0 || sog_z_w != 0) {
        DruP("p04", "", "", "", "" , "Saldo", "", "", "", "", "", "", "", "", 
        sog_f_w, sog_z_w, sog_f_z, sog_z_z, "", "");
      }
      #endregion
      LineMove(-1, "p20");
      DruP("p20", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
    }

    #endregion
  }
}

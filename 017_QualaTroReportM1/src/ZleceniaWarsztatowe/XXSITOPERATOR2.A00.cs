/*
 * Sets report flags, runs step 90 and header 91 on raportShort, zeroes the running sums, sorts
 * "t", then prints section p02 with the second sums.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZleceniaWarsztatowe {
  public partial class XXSITOPERATOR2 : ReportBase {

    public void A00() {
      // An unset or empty syntet ends up false.
      syntet = IsVarNoEmpty("syntet") ? syntet : false;
      if (IsEmpty(syntet)) {
        syntet = false;
      }

      selekcja = true;

      RunAlgor(raportShort, 90);
      Header(raportShort, 91);
      nr_prac = "><><";
      nazwisko = "";
      s_ilosc1 = 0m;
      s_wart1 = 0m;
      s_ilosc2 = 0m;
      s_wart2 = 0m;
      SqlSorti("t", TOrder, TKumul);
      DruP("p02", "", "", "", "", "", "", s_ilosc2, "", s_wart2);
    }
  }
}

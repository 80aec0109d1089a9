/*
 * Asks for confirmation, then cancels the production list with the selected id through the
 * database function kraty.lp_anuluj and refreshes the affected grids.
 */
using System.Security.Cryptography;

namespace QualaTro.Algor.F1.KratyFunkcje { 
  public class PRR03FA : AlgorBase {
    public void A00() {
      T=ReadField("id");
      if (IsEmpty(T[0])) return;
      k=ShowM("Czy anulować - skasować listę produkcyjną? \n jeśli będzie to konieczne to zostaną skasowane inne listy związane produktem )","Kraty",4,1);
      // Only a dialog result of 6 runs the cancellation; any other answer leaves the data
      // untouched.
      if (k==6) {

        ProgressStart();
        SqlSetCommand(" SELECT kraty.lp_anuluj(:idd::bigint)");
        SqlAddParameter("idd", T[0]);
        SqlOpenDml();
        GridRefresh("PRR03", T[0]);
        GridRefresh("PRR03");
        GridRefresh("PRR03POZ");
        GridRefresh("PRR03SPEC");
        GridRefresh("PRR04");
        ProgressStop();
      }
    }
  }
}

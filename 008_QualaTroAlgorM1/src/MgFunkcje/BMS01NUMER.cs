/*
 * When the panel has records, sends the first id value to a database function, shows any non-empty
 * text it returns, then refreshes the panel's grid, the second time passing that id.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace QualaTro.Algor.M1.MgFunkcje
{
  public class BMS01NUMER : QualaTro.Algor.AlgorBase
  {
    public void A00()
    {
      this.il_rek = (object) this.RecCount();
      if (this.il_rek > 0)
      {
        this.pn = (object) this.PanelName();
        this.T = (object) (object[]) this.ReadField("id");
        this.SqlSetCommand(" SELECT mg.numer_welbelor(:_id::bigint,null::text) ");
        // Bound as a long to match the bigint cast in the query text.
        this.SqlAddParameterT<long>("_id", this.T[0]);
        this.SqlOpenQuery();
        this.KOM = (object) (object[]) this.ReadSelect();
        if (this.KOM != null && this.KOM[0] != "")
        {
          this.ShowM(this.KOM[0], "Komunikat", 0, 2);
        }
        this.GridRefresh(this.pn);
        this.GridRefresh(this.pn, this.T[0]);
      }
    }
  }
}

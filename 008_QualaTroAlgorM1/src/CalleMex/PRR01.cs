/*
 * Sets up and refreshes the PRR01 view. Each of A00 and A03 reads "typ_cennik" and decides from it
 * whether column "cennik_kontr_rodzaj" is hidden. A00 also moves panel objects, sets flags and
 * saves view settings. A03, also reached through A31, then runs the map, RTF, algorithm and
 * counter refresh calls.
 */
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.CalleMex
{
  public partial class PRR01 : AlgorBase
  {
    private bool b_Wycena;
    private object open_panel_prr01;
    private object tel;
    public void A00()
    {
      base.T = base.ReadField("typ_cennik");
      // An empty price-list type becomes 0, so the check below passes true to HideColumn.
      if (this.IsEmpty(this.T[0]))
        this.T[0] = 0;
      // Only types 2 and 4 pass false to HideColumn; type 3, for example, passes true.
      if (this.T[0] == 2 || this.T[0] == 4)
      {
        this.HideColumn("cennik_kontr_rodzaj", false);
      }
      else
      {
        this.HideColumn("cennik_kontr_rodzaj", true);
      }
      base.MoveObiectPanel("PRR01", "BPRR01KONTR", "transport_telefon");
      base.MoveObiectPanel("PRR01", "BPRR01KONTRW", "transport_telefon");
      base.MoveObiectPanel("PRR01", "BPRR01DODT", "transport_telefon");
      base.MoveObiectPanel("PRR01", "BPRR01BLOK", "kwota_d_s");
      base.MoveObiectPanel("PRR01", "BPRR01BLOKA", "kwota_d_s");
      this.b_Wycena = true;
      // This flag is set here and cleared only by A02.
      this.open_panel_prr01 = true;
      base.SaveView(":PRR01SZ__rodzaj", (object) true);
      base.SaveView(":PRR01SZ__oczko", (object) true);
      base.SaveView(":PRR01SZ__ocynk", (object) true);
      base.SaveView(":PRR01SZ__nosny", (object) true);
      base.SaveView(":PRR01SZ__serrated", (object) true);
    }
    public void A02()
    {
      this.open_panel_prr01 = false;
    }
    public void A31()
    {
      this.A03();
    }
    public void A03()
    {
      // The column rule from A00 is applied again before the refresh calls below.
      base.T = base.ReadField("typ_cennik");
      if (this.IsEmpty(this.T[0]))
        this.T[0] = 0;
      if (this.T[0] == 2 || this.T[0] == 4)
      {
        this.HideColumn("cennik_kontr_rodzaj", false);
      }
      else
      {
        this.HideColumn("cennik_kontr_rodzaj", true);
      }
      base.MyMapsViewSpec();
      base.CheckRTF();
      base.RunAlgor("PRR01SZG", 0);
      base.RefreshCounters("PRR01SZ");
    }
  }
}

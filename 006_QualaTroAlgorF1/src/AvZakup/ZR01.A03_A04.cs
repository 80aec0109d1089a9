/*
 * Shows how many scans are attached to the current record. A03 reads the id field, sets the font
 * and color, and, if the id is not empty, runs a count query and draws the total beside a marker
 * at fixed positions. It then refreshes the box and the ZAR01KOSZT counters. A04 sets result to
 * false only while zakup_dekretacja_init is true, and A03 clears that flag first.
 */
using System.Windows.Forms;
using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;
using System.Linq;
using QualaTro.Algor;
using QualaTro.Algor.F1.AvZakup;

namespace QualaTro.Algor.F1.AvZakup
{
  public partial class ZR01 : AlgorBase
  {
    public void A03()
    {
      // Clearing this flag means a later A04 call leaves result unchanged unless other code sets
      // the flag again.
      this.zakup_dekretacja_init = false;
      this.T = this.ReadField2("id");
      this.font = (dynamic) this.Tabl((object) "Courier New", (object) 12, (object) 0);
      this.color = (dynamic) "0;0;128";
      if ((bool) !this.IsEmpty(this.T[0]))
      {
        // The query sums two counts: scans attached through the invoice's correspondence lines and
        // scans attached directly. UNION ALL keeps both rows, so when both counts are equal
        // they are still both added.
        this.s1 = (dynamic) "select sum(count)::int from (\r\n            \t\t\t\t\tSelect count(*) from ks_faz_scan where id_se_korespondencja_poz\r\n            \t\t\t\t\t\tin (select id from se_korespondencja_poz where id_ks_faz=:_id)\r\n            \t\t\t\t\tunion all\r\n            \t\t\t\t        Select count(*) from ks_faz_scan where id_ks_faz=:_id ) x";
        this.SqlSetCommand(this.s1);
        this.SqlAddParameter("_id", this.T[0]);
        this.SqlOpenQuery(0);
        this.SCAN = this.ReadSelect(0);
        if ((bool) (this.SCAN[0] != (dynamic) 0))
        {
          this.DrawString(this.ToString(this.SCAN[0]), "font", this.color, 1005, 218);
          this.DrawString("▒", "font", this.color, 1015, 215);
        }
        else
        {
          // Drawing three spaces at the same spots overwrites a count and marker left from an
          // earlier draw.
          this.DrawString("   ", "font", this.color, 1005, 218);
          this.DrawString("   ", "font", this.color, 1015, 215);
        }
      }
      this.RefreshPcBox();
      this.RefreshCounters("ZAR01KOSZT");
    }

    public void A04()
    {
      if ((bool) this.zakup_dekretacja_init)
        this.result = false;
    }
  }
}

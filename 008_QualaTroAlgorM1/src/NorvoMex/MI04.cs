/*
 * Blocks adding, editing and deleting in an archived period. Each of the three handlers reads the
 * year from the MI04 tool strip, converts mc to a month and asks RMArchiw about M1. When RMArchiw
 * returns true, the handler shows a warning and sets result to false.
 */
using QualaTro.Algor;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.NorvoMex
{
  //archiwer
  public class MI04 : AlgorBase
  {
    public void A04()
    {
      // r, m and TN are fields inherited from AlgorBase, and every call overwrites them.
      this.r = this.ToInt(this.GetToolStripValue("MI04", "MI04_rok"));
      this.m = this.ToInt(this.mc);
      this.TN = this.RMArchiw("M1", this.r, this.m);
      // result changes only here, so when TN is false it keeps whatever value it already had.
      if (this.TN)
      {
        this.ShowM("Rok archiwalny - dodawanie niemożliwe!!", "Magazyn", 0, 2);
        this.result = false;
      }
    }
    public void A06()
    {
      this.r = this.ToInt(this.GetToolStripValue("MI04", "MI04_rok"));
      this.m = this.ToInt(this.mc);
      this.TN = this.RMArchiw("M1", this.r, this.m);
      if (this.TN)
      {
        this.ShowM("Rok archiwalny - poprawa niemożliwa!!", "Magazyn", 0, 2);
        this.result = false;
      }
    }
    public void A11()
    {
      this.r = this.ToInt(this.GetToolStripValue("MI04", "MI04_rok"));
      this.m = this.ToInt(this.mc);
      this.TN = this.RMArchiw("M1", this.r, this.m);
      if (this.TN)
      {
        this.ShowM("Rok archiwalny - kasowanie niemożliwe!!", "Magazyn", 0, 2);
        this.result = false;
      }
    }
  }
}

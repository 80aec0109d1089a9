/*
 * Asks the user to confirm, then calls a database function and shows its first returned value
 * unless that value is empty.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
  public class BDF02 : AlgorBase
  {
    public void A00()
    {
      this.y = (object) this.ShowM("Czy chcesz obliczyć % zaawansowania projektu", "Komunikat", 4, 1);
      if (this.y == 6)
      {
        this.SqlSetCommand(" select produkcja.zaawansowanie_procent_start(); ");
        this.SqlOpenQuery();
        this.KOM = (object) (object[]) this.ReadSelect();
        // An empty first value means the function returned no message to show.
        if (this.KOM[0] != "")
          this.ShowM(this.KOM[0], "Komunikat", 0, 2);
      }
    }
  }
}

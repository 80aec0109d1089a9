/*
 * After confirmation, passes the zlew value read from the OPL20 toolbar to a database function
 * that generates interest items, then shows its first returned message and refreshes the OPL20
 * grid.
 */
using System.Windows.Forms;


namespace QualaTro.Algor.F1.Finanse
{
  public class BOPL20B : AlgorBase
  {
    public void A00()
    {
      zlew = GetToolStripValue("OPL20", "OPL20_zlew");

      k = ShowM("Czy chcesz wygenerować pozycje odsetkowe  dla zlewni nr: " + zlew + " ? ", "Komunikat", 4, 1);

      if (k == 6)
      {
        SqlSetCommand(" SELECT oplaty_notaods_poz_gener(:zlew); ");

        // The value is bound to the :zlew placeholder rather than spliced into the SQL text.
        SqlAddParameterT<string>("zlew", zlew);

        SqlOpenQuery();

        KOM = ReadSelect();

        ShowM(KOM[0], "Komunikat", 0, 1);

        GridRefresh("OPL20");

      }
    }
  }
}

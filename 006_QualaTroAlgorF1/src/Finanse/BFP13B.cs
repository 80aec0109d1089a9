/*
 * After the user confirms, calls the database function that generates interest items, shows the
 * first message it returns and refreshes the FP13 grid.
 */
using System.Windows.Forms;


namespace QualaTro.Algor.F1.Finanse
{
  public class BFP13B : AlgorBase
  {
    public void A00()
    {
      k = ShowM("Czy chcesz wygenerować pozycje odsetkowe ?", "Komunikat", 4, 1);

      if (k == 6)
      {
        SqlSetCommand(" SELECT notaods_poz_gener(); ");

        SqlOpenQuery();

        KOM = ReadSelect();

        ShowM(KOM[0], "Komunikat", 0, 1);

        GridRefresh("FP13");

      }
    }
  }
}

/*
 * Opens a query selecting dane.lorrorix_hurtownia_kontr() between progress start and stop, then
 * shows a completion message.
 */
using System.Dynamic;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
  public class XTBHURTKONTR : AlgorBase
  {
    public void A00()
    {
      ProgressStart();

      SqlSetCommand(@"select dane.lorrorix_hurtownia_kontr()");
      SqlOpenQuery();

      ProgressStop();

      ShowM("Wczytanie zakończone", "Księgowość");
    }
  }
}

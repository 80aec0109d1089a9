/*
 * Reads year and month from the PRF01E toolbar, asks for confirmation, then calls
 * kraty.insert_mat_rwk for that period and refreshes the PRF01E grid.
 */
using Microsoft.VisualBasic;
using System.Net.Mail;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje
{
  public class BPRF01EP : AlgorBase
  {

    public void A00()
    {
      r = ToInt(GetToolStripValue("PRF01E","PRF01E_rok"));

      m = ToInt(GetToolStripValue("PRF01E","PRF01E_mc"));

      y = ShowM("Czy wygenerować rozchody nateriałów  z miesiąca " + MiesiacRok(m, r)
        , "Komunikat", 4, 1);

      if (y != 6)
      {
        return;
      }


      // Both values are cast to int2 in SQL, so they must fit a 16-bit integer.
      SqlSetCommand("select kraty.insert_mat_rwk(:r1::int2, :m1::int2 )");
      SqlAddParameter("r1",r);
      SqlAddParameter("m1",m); 
      SqlOpenDml();

      ShowM("Przepisanie zakończone", "Komunikat",0,0);

      GridRefresh("PRF01E");

    }

  }
}

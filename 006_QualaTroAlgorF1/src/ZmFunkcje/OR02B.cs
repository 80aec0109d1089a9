/*
 * Reverses the settlement of an external order for the current record once the user confirms. A00
 * does nothing when there are no records. It takes the order id and calendar year and month either
 * from the record or from its master, depending on the active panel. It then stops if either
 * archive check for that month succeeds. Otherwise it calls a database function with the id and
 * reloads five grids.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.ZmFunkcje
{
  public class OR02B : AlgorBase
  {
    public void A00()
    {
      il = RecCount();
      if (il > 0)
      {
        panelName = PanelName();
        // Whichever panel branch runs, T ends up holding the id, the year and the month, in that
        // order.
        if (panelName == "OR02NAPSPEC2")
        {
          T1 = ReadField("id_mg_zam_obce");
          T2 = ReadFieldMaster2("rok_kal","mc_kal");
          T = Tabl(T1[0], T2[0], T2[1]);
        }
        else if (panelName == "OR02")
        {
          T1 = ReadField("id","rok_kal","mc_kal");
          T = Tabl(T1[0], T1[1], T1[2]);
        }
        else
        {
          T1 = ReadField("id");
          T2 = ReadFieldMaster2("rok_kal","mc_kal");
          T = Tabl(T1[0], T2[0], T2[1]);
        }

        // The two archive checks run before the prompt, so an archived month ends the method
        // without asking the user or touching data.
        TNS = RMKalArchiw("M1",T[1],T[2]);
        if (TNS)
        {
          ShowM("W archiwalnych miesiącach w magazynie nie można powrócić z rozliczenia zamówienia !!", "Zamówienia", 0, 2);
          return;
        }

        TNK = RMKalArchiw("F1",T[1],T[2]);
        if (TNK)
        {
          ShowM("W archiwalnych miesiącach w księgowości nie można powrócić z rozliczenia zamówienia !!", "Zamówienia", 0, 2);
          return;
        }
        
        k = ShowM("Czy chcesz powrócić z rozliczenia zamówienia obcego?", "Zamówienia", 4, 1);
        // Only a reply of 6 goes ahead; any other reply changes nothing.
        if (k == 6)
        {
          ProgressStart();
          SqlSetCommand(" SELECT zam.zam_obce_scal(:idd) ");
          SqlAddParameter("idd",T[0]);
          SqlOpenQuery();
          TW = ReadSelect();
          // The grids reload only after the database call, so they show its result.
          GridRefresh("OR02");
          GridRefresh("OR02SPEC");
          GridRefresh("OR02NAPSPEC");
          GridRefresh("OR02NAPSPEC2");
          GridRefresh("OR02NAP");
          ProgressStop();
        }
      }
    }
  }
}

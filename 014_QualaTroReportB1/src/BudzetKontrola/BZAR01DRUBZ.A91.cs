/*
 * Sets report flags and title, runs the header algorithm, draws the header, prints the selection
 * once, then prints two column-heading rows for plan versus execution.
 */
namespace QualaTro.Report.B1.BudzetKontrola
{
    using QualaTro.Algor;

    public partial class BZAR01DRUBZ : ReportBase
    {
      public void A91()
      {
        raport_strona = true;
        raport_move = true;
        raport_nazwa = "Preliminarz : Plan i Wykonanie zadań";
        raport_selekcja = true;
        raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
        raport_nazwa_rm2 = "";
        RunAlgor("NAGLOWEK0");
        Draw("STR", hely, "Verdana", 9, 0,0,0,0, 5,35,0);
        LineMove(1,10);
        // Clearing the flag means the selection prints only on the first call.
        if (selekcja)
        {
          DruSel();
          selekcja = false;
        }
        DruP("p21", "Konto", "Opis", "Plan", "Wykonanie", "Wykonanie", "Pozostało do");
        // This second heading row fills in the period, so month 3 gives "m-c 3".
        DruP("p22", kony, "", ToString(rokKala) + " r.", "m-c " + ToString(mcKala), ToString(rokKala) + " r.", "wykonania");

      }
    }
}

/*
 * Checks Haslo2 and asks for confirmation, then calls the calendar-year opening-balance database
 * function under a progress indicator and shows a closing message.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.F1.Ksiegowosc
{
  public class BKF08KAL : AlgorBase
  {

    //==========================================================================================
    public void A00()
    {
      b = Haslo2();

      if(!(Boolean)(b)) {return;}

      k = ShowM("Czy wykonać bilans otwarcia roku kalendarzowego?", "Komunikat", 4, 1);
      // The function runs only when ShowM returns 6; any other answer ends the method without
      // changes.
      if((Boolean)(k == 6))
      {
        ProgressStart();
        SqlSetCommand("SELECT modulf1.bilans_otwarcia_kal(); ");
        SqlOpenDml();
        ProgressStop();
        ShowM("Bilans otwarcia nie został wykonany.", "Komunikat", 0, 0);
      }
    }
  }
  
}

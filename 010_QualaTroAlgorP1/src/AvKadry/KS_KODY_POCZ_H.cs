using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry
{
  /// <summary>
  /// Copies postal-code fields into the extra panel fields when A19 runs.
  /// </summary>
  public class KS_KODY_POCZ_H : AlgorBase
  {

    ///<summary>
    ///Ustaw doł. pola na wszystko
    ///</summary>
    ///<returns>void</returns>
    public void A19()
    {
      //job nr: 153719, 
      //procedura inicjujaca A19
      PanelPrzepiszPole("miejscowosc", "miejscowosc");
      // The locality value also fills the post office field, so one source field feeds two panel
      // fields.
      PanelPrzepiszPole("miejscowosc", "poczta");
      PanelPrzepiszPole("wojewodztwo", "wojewodztwo");
      PanelPrzepiszPole("gmina", "gmina");
      PanelPrzepiszPole("powiat", "powiat");
    }

  }
}

using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry
{
  /// <summary>
  /// Copies the workplace, hours and rate of a contract into the extra panel fields.
  /// </summary>
  public class KS_KONTRAKTBC : AlgorBase
  {

    ///<summary>
    ///Ustaw doł. pola na wszystko
    ///</summary>
    ///<returns>void</returns>
    public void A19()
    {
      //job nr: 153719, 
      //procedura inicjujaca A19
      PanelPrzepiszPole("id_ka_miejsce_prac", "id_ka_miejsce_prac");
      // Hours go into the godziny_bc_minus field, not into a field with the same name.
      PanelPrzepiszPole("godziny", "godziny_bc_minus");
      PanelPrzepiszPole("stawka", "stawka");
    }

  }
}

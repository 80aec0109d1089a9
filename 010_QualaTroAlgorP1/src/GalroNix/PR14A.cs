using System.Collections;using System.Collections.Generic;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
  /// <summary>
  /// Form handlers for the person screen; A00 runs at start, A03 reads the seizure state and A13
  /// reacts to the chosen list.
  /// </summary>
  public class PR14A : AlgorBase
  {
    #region construction methods
    /// <summary>Początek formularza
    /// </summary>
    public void A00()
    {
      font = Tabl("Courier New", 10, 0);
      color = "255;0;0";
      //
      RunAlgor("PRDZ2", 0);
      // A03 is called after PRDZ2, so the seizure warning is drawn last on start.
      A03();
    }
    public void A01()
    {
      font = Tabl("Courier New", 10, 0);
      font2 = Tabl("Courier New", 10, 1);
      color = "0;0;0";
      color1 = "255;0;0";
    }
    /// <summary>Odczyt danych zewn.
    /// Odczyt bieżących danych z bazy danych i tablic.
    /// </summary>
    public void A03()
    {
      // Odczyt zajęcia komorniczego dla osoby
      font = Tabl("Courier New", 10, 0);
      color = "255;0;0";
      // The query parameter takes the first element of this field read.
      TGr = ReadField("id_ka_perso");
      // zajęcie komornicze
      SqlSetCommand(" SELECT true FROM pl_komornik k JOIN ka_perso p ON p.id=k.id_ka_perso WHERE d_zakon is null AND p.id=:id_ka_perso ", 0);
      SqlAddParameterT<long>("id_ka_perso", TGr[0]);
      // With no matching row the label at 750,33 is overwritten with spaces, so an earlier warning
      // does not remain.
      SqlOpenQuery(0, null);
      TKom = ReadSelect(0);
      // brak
      if( ! IsSelect)
      {
      // Przesłanie tekstu na ekran
      DrawString("                               ", "font", color, 750, 33);
      }
      // jest
      else if(TKom[0])
      {
      // Przesłanie tekstu na ekran
      DrawString("Zajęcie komorniczo-sądownicze", "font", color, 750, 33);
      }
      // Repaints so the drawn text becomes visible.
      RefreshPcBox();
    }
    /// <summary>Odświeżenie siatki dla wybranej listy
    /// </summary>
    public void A13()
    {
      // Only the CBPR14AR list refreshes the PR14A grid; other lists do nothing.
      if(Combo == "CBPR14AR")
      GridRefresh("PR14A");
    }
    #endregion
  }

}

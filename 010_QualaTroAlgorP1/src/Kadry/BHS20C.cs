/*
 * Clears a view's saved selection in ka_przegladarka, then reloads grid HS20 to show it.
 */
using QualaTro.Algor;
using Npgsql;
using System.Windows.Forms;

namespace QualaTro.Algor.P1.Kadry {
 /// <summary>HS20 - Przegl±darka danych - Selekcja danych - wciśnięcie przycisku kasowania</summary>
 public class BHS20C: AlgorBase {
 public void A00 ()
  {
   W = (object[])ReadField( "widok");
   SqlSetCommand( " UPDATE ka_przegladarka SET rowne=null, opera=null, sort=null, w_do=null, warunek=null WHERE widok=:_widok " ,0);
   // The view key is element 0 of the widok field's array.
   SqlAddParameter( "_widok", W[0]);
   SqlOpenDml();
   GridRefresh( "HS20");

  }
 }
}

/*
 * Refreshes the SR03POZ grid for the read id, and rejects a date range that ends before it starts.
 */
using System.Windows.Forms;
 
namespace  QualaTro.Algor.M1.LorriNix
{
 public class SR03POP : AlgorBase
 {
  public void A02 ()
  {
   TGr  = ( object[] ) ReadField(new[] { "id" } );
   GridRefresh ( "SR03POZ" , TGr [ 0 ] );
  }
 public void A09 ()
  {
   TGr2  = ( object[] ) ReadField(new[] { "d_od", "d_do" } );
   // Index 0 holds d_od and index 1 holds d_do, in the order requested.
   if ( TGr2 [ 1 ] < TGr2 [ 0 ] )
   {
    ShowM ("'Data do' nie może być wcześniejsza od 'daty od'" , "Sprzedaż" , 0 , 3 );
    result  = false;
   }
  }
 }
}

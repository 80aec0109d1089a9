/*
 * Warns the user and sets result to false when the value read for blaszka_od is greater than the
 * one for blaszka_do.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;

namespace QualaTro.Algor.M1.PrilaTro
{
public class OCR02SPEC_blaszka_do : AlgorBase
{
  public void A03()
  {
    //// Sprawdzenie czy 'Blaszka do' nie jest wcześniejsza od 'Blaszka od'
    TGr = ReadField("blaszka_od", "blaszka_do");
    // If either field is empty, the comparison is skipped and the check passes.
    if ( !IsEmpty(TGr[0]) && !IsEmpty(TGr[1]) )
    if (TGr[0]>TGr[1])
    {
      ShowM("'Blaszka do' nie może być wcześniejsza od 'Blaszka od'", "Komunikat",0,3);
      result = false;
      return;
    }
  }

}
}

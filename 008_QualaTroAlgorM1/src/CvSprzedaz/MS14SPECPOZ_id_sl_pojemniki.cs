/*
 * Looks up the selected container's capacity in sl_pojemniki and copies it into the row's
 * pojemnosc field.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
  public class MS14SPECPOZ_id_sl_pojemniki : AlgorBase
  {
    public void A03() // Funkcja do wyliczania pojemności towaru na specyfikacji.
    {
      TGr = ReadField("id_sl_pojemniki", "pojemnosc");
      SqlSetCommand(" SELECT pojemnosc FROM sl_pojemniki WHERE id=:_id_sl_pojemniki");
      SqlAddParameterT<long>("_id_sl_pojemniki", TGr[0]);
      SqlOpenQuery();
      TRej = ReadSelect();
      // Only an empty pojemnosc is filled, so a capacity already on the row is kept.
      if (IsSelect && IsEmpty(TGr[1]))
      {
        SaveField("pojemnosc", TRej[0]);
      }
    }
  }
}

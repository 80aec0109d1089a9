/*
 * Adds three cost fields, spread over the master record's quantity, to a position's base price,
 * saves the result as cena0, and refreshes the MR01SPEC grid.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Windows;

namespace QualaTro.Algor.M1.NorvoMex
{
  public class MR01PCLO : AlgorBase
  {
    public void A10()
    {
      TGr = ReadField2 (new string[] {"id_mg_velsavik_pozycje", "cena_p", "clo", "akcyza", "op_man"});
      TGrM = ReadFieldMaster2 (new string[] {"ilosc"});
      // A zero quantity stores price 0 and avoids dividing by zero. For example, cena_p 10 and
      // costs 7 over quantity 3 give 10 + 2.33 = 12.33.
      if (TGrM[0] != 0)
        cena = TGr[1] + Round((TGr[2] + TGr[3] + TGr[4]) / TGrM[0], 2);
      else 
        cena = (decimal) 0.0;
      SqlSetCommand (" UPDATE mg_velsavik_pozycje SET cena0 = :c::numeric WHERE id = :id_dp ");
      SqlAddParameter("c", cena);
      SqlAddParameterT<long>("id_dp", TGr[0]);
      SqlOpenDml();
      // The refresh runs after the update so the grid shows the saved price.
      GridRefresh ("MR01SPEC", TGr[0]);
      GridRefreshMyForm ("MR01SPEC");
    }
  }
}

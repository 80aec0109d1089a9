/*
 * Adds a percentage markup to the base price and saves the result as cena1.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
  public class OR02NAPSPEC2_marza: AlgorBase
  {
    public void A03()
    {
      TGrid = ReadField2(new [] {"cena_obl", "marza"});
      TGridM = ReadFieldMaster(new [] {"id_mg_cennik"});
      // A zero in either field leaves cena1 unchanged.
      if (TGrid[0] != 0m && TGrid[1] != 0m)
      {
        // For example, 100 and 15 give 100 + 15.00 = 115.
        cena_m = TGrid[0] + (this.Round(TGrid[0]*TGrid[1]/100m,2));
        SaveField("cena1",cena_m);    
      }
    }
  }
}

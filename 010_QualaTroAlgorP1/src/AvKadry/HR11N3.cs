/*
 * A09 checks that the d_do date does not fall before d_od, and otherwise shows a warning and sets
 * result to false.
 */
using System.Data.SqlClient;
using System.Data.Common;
using System.ServiceModel;

namespace QualaTro.Algor.P1.AvKadry
{
  public class HR11N3 : AlgorBase
  {
    
    
public  void A09()
    {
        DN = ReadField("d_od", "d_do");
        // Equal dates pass, because the test is strictly less-than.
        if (DN [1] < DN [0])
        {
            ShowM("'Data do' nie może być wcześniejsza od 'Data od'", "Komunikat", 0, 3);
            result = false;
        }
    }

//--{/HR11N3}------------------------------------

  }
}

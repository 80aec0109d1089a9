/*
 * A00 hands this form's name to AnyUserPanel, and A04 sets result to false whenever the row's id
 * field is non-empty, so only rows without an id pass.
 */
using System.Data.SqlClient;
using System.Data.Common;
using System.ServiceModel;

namespace QualaTro.Algor.P1.AvKadry
{
  public class HR05VUP : AlgorBase
  {
    
    //-- {HR05VUP} - EDENINT-715 - blokowanie modyfikacji parametrow rodzajowych
    
public  void A00()
    {
        AnyUserPanel("HR05VUP");
    }

    public void A04()
    {

        T = ReadField("id");
        if (!IsEmpty(T[0]))
        {
            result = false;
        }


    }

//--{/HR05VUP}------------------------------------

  }
}

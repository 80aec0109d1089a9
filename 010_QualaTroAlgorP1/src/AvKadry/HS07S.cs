/*
 * A09 checks the parametr field only when the master row's kods is WYM-ETATU. It passes the field
 * to the database's valid_numeric and rejects it when the query yields -1.
 */
using System.Data.SqlClient;
using System.Data.Common;
using System.ServiceModel;

namespace QualaTro.Algor.P1.AvKadry
{
  public class HS07S : AlgorBase
  {
    
    
public  void A09()
    {
        T = ReadFieldMaster("kods");
        if (T[0] == "WYM-ETATU")
        {
            T1 = ReadField("parametr");
            // coalesce turns a null from valid_numeric into -1, so -1 is the single sentinel that
            // the check below tests.
            SqlSetCommand("select coalesce(valid_numeric(:val,'-1'),-1)");
            SqlAddParameterT<string>("val", T1[0]);
            SqlOpenQuery();
            T2 = ReadSelect();
            if (T2[0] == -1)
            {
                ShowM("Wartość pola Parametr jest niepoprawna- Uwaga! wartość musi być z kropką", "komunikat", 0, 2);
                result = false;
            }
        }
    }

//--{/HS07S}------------------------------------

  }
}

/*
 * Calls the inherited DtvToCsv on TBId[1] with comma and yyyyMMdd arguments, taking _kodowanie
 * from TBank[7] when set.
 */
using QualaTro.Algor;
using System.Data.SqlTypes;
using System.Xml.Serialization;
namespace QualaTro.Algor.BankRenmeVex.BankExpIngbusines
{ public class PLACEEXPINGBUSINESSAVE : AlgorBase
{
   public void A01()
   {


        // If TBank[7] is empty, the DtvToCsv call below gets 2 as _kodowanie.
        if (!IsEmpty(TBank[7]))
            _kodowanie = TBank[7];
        else _kodowanie = 2;


        DtvToCsv(TBId[1], ",", "P", "yyyyMMdd",_kodowanie);
  
    }
}
}

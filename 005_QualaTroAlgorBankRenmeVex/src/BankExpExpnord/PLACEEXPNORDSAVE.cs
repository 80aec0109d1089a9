/*
 * Passes TBId[1] to DtvToCsv with a comma separator, "P" and yyyyMMdd format, using TBank[7] as
 * _kodowanie, or 2 when empty.
 */
using System.Data.SqlClient;

namespace QualaTro.Algor.BankRenmeVex.BankExpExpnord
{
    public class PLACEEXPNORDSAVE : QualaTro.Algor.AlgorBase
    {

        public void A01()
        {
            if (IsEmpty(TBank[7]))
            {
                _kodowanie = 2;
            }
            else
            {
                _kodowanie = TBank[7];
            }

            DtvToCsv(TBId[1], ",", "P", "yyyyMMdd", _kodowanie);
        }

    }
}

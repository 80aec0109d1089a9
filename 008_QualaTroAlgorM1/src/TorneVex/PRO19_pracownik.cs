/*
 * Writes the first value read from the pracownik field into this database user's
 * temp_kody_kreskowe rows.
 */
using System.Data.Common;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO19_pracownik : AlgorBase
    {

        public void A03()
        {
           
T = ReadField("pracownik");
// Only rows whose user_name equals the session's current_user are changed.
SqlSetCommand(@" UPDATE produkcja.temp_kody_kreskowe SET pracownik = :_id WHERE user_name = current_user ",0);
SqlAddParameterT<long>("_id",T[0]);
SqlOpenQuery();
        }
        
}
}

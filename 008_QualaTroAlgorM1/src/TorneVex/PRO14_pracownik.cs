/*
 * Writes the pracownik field's value into the current database user's rows of
 * produkcja.temp_kody_kreskowe.
 */
namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO14_pracownik : AlgorBase
    {
        public void A03()
        {
			T = ReadField("pracownik");
			
			SqlSetCommand(" UPDATE produkcja.temp_kody_kreskowe SET pracownik = :_id WHERE user_name = current_user ");
			// Only the first element of T is bound, as a long.
			SqlAddParameterT<long>("_id", T[0]);
			SqlOpenQuery();
        }
    }
}

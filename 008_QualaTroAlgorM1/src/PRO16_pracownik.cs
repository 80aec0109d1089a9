/*
 * Writes the pracownik field value, bound as a long parameter, into every
 * produkcja.temp_kody_kreskowe row whose user_name equals the connected database user.
 */
using System.Windows.Forms;
using System.Dynamic;



namespace QualaTro.Algor.M1
{
    namespace TorneVex
    {
        public class PRO16_pracownik : AlgorBase
        {
            public void A03() {
                 T = ( object [] )ReadField( new string [] {"pracownik"} );

                 SqlSetCommand( " UPDATE produkcja.temp_kody_kreskowe SET pracownik = :_id WHERE user_name = current_user " );
                SqlAddParameterT<long>( "_id", T[0] );
                SqlOpenQuery();
            }
        }
    }



}

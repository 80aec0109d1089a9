/*
 * Asks the database function mg.kopiuj_atesty for source and target paths for the current record,
 * copies each directory pair, then refreshes the MR01 grid and shows a completion message.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class BMR01COPYX : AlgorBase
    {
		/// <summary>
		/// kopiowanie atestów spec. mr01
		/// </summary>
        public void A00()
        {
			il = RecCount();
			 
			// With no records, nothing is queried or copied and no message appears.
			if( il > 0 )
			{
				T = ReadField( "id" );
				 
				c = ",";
				
				SqlSetCommand( @" SELECT sciezka_from, sciezka_to FROM mg.kopiuj_atesty(null::bigint, 'MR01SPEC'::text,'MR01'::text,:_id_mg_velsavik::bigint) x (sciezka_from text, sciezka_to text)" );
				SqlAddParameterT<long>( "_id_mg_velsavik", T[0] );
				
				SqlOpenQuery( 1 );
				
				dynamic b;
				while( SqlReadRTF( 1, out b ) )
				{
					CopyDirectory( b[0], b[1], false );
				}
				
				GridRefresh( "MR01", T[0] );
				
				ShowM( "Kopiowanie zakończone", "Magazyn", 0 );
			}
        }
    }
}

/*
 * For a new order record tied to an order register, assigns the next lporz within its lpkmk_z,
 * rok_kal and register group, and copies the maximum values of four header fields from the group's
 * other orders. Fields are read, the query is built and parameterised, then run, and its result is
 * saved back.
 */
using System.Windows.Forms;




using QualaTro.Algor.M1.LanraVan;
namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR01Z_lpkmk_z : AlgorBase
	{
		public void A03()
		{
		//------------------
		// Numeracja zamówień
		// Jest aplikowane do tabel wykazu zamówień kr_wykaz_zamowien i kr_wykaz_zamowien_tow
		//------------------
			r = IsNewRecord();
			if( r ) //new record
			{
				T = ReadField( "id","id_kr_rejestry_zamowien","lpkmk_z","rok_kal","lporz" );
				if( !IsEmpty( T[ 1 ] ) )
				{ // Jeśli brak rejestru zamówień to przerywamy ( id_kr_rejestry_zamowien )
					// coalesce gives 1 when the group is empty, and existing lporz values 1, 2 and
					// 5 give 6.
					s1 = " SELECT \tcoalesce(max(lporz),0)+1,\r\n            \t\t\t\t\t   \tmax(id_kontr_perso),\r\n            \t\t\t\t\t\tmax(data_zamowienia),\r\n            \t\t\t\t\t\tmax(transport),\r\n            \t\t\t\t\t\tmax(data_realizacji)\r\n            \t\t\t\tFROM kraty.kro_zamowienia\r\n            \t\t\t\tWHERE lpkmk_z = :_lpkmk_z AND rok_kal = :_rok_kal AND id_kr_rejestry_zamowien=:_id_kr_rejestry_zamowien AND id <> :_id\r\n            \t\t\t\t";
					SqlSetCommand( s1 );
					SqlAddParameter( "_id", T[ 0 ] );
					SqlAddParameter( "_id_kr_rejestry_zamowien", T[ 1 ] );
					SqlAddParameter( "_lpkmk_z", T[ 2 ] );
					SqlAddParameter( "_rok_kal", T[ 3 ] );

					SqlOpenQuery( 0, null );
					TLporz = ReadSelect( 0 );

				 	// Values are taken by position, in the SELECT column order.
				 	SaveField( "lporz", TLporz[ 0 ],
						"id_kontr_perso", TLporz[ 1 ],
						"data_zamowienia", TLporz[ 2 ],
						"transport", TLporz[ 3 ],
						"data_realizacji", TLporz[ 4 ] );
				}
			}
		}
	}
}

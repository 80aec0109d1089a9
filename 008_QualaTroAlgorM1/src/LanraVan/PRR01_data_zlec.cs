/*
 * Sets the validity date to seven days after the order date, computed by the database, whenever an
 * order date is present.
 */
using System;
using QualaTro.Algor;

/*----------------------------------------------------------------------------

    Data zlecenia + (dodaj tydzień zmien D_WAZNOSCI )
*/
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01_data_zlec : AlgorBase
    {
        public void A03()
		{	
        T = (object[]) ReadField( new string[] { "data_zlec", "data_waznosci" } );
		
		if( !IsEmpty( T[0] ) )
		{
			if( !IsEmpty( T[0] ) )
			{
				// The date cast drops any time of day, so a Friday-afternoon order date gives the
				// following Friday at midnight.
				SqlSetCommand( " SELECT (:_data_zlec::date+interval '7' day) " );
				SqlAddParameterT<DateTime>( "_data_zlec", T[0] );
				SqlOpenQuery();
				
				DW = (object[]) ReadSelect();
						
				// DW[0] is the single computed column.
				SaveField	( "data_waznosci"	, DW[0]  );
			}
		}
		
		}
	}
}

/*
 * Stops unless Haslo2 returns true and the user confirms. It then works out the month after the
 * module's current one, passes a combined period key to st.copykonto and calls st.st_otwarcie_mc.
 * On success it shows the module's stored month and closes the form; otherwise it shows the
 * returned message.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.S1.Srodki{
	public class BTF02 : AlgorBase{
		public void A00(){
			b = Haslo2();
			if( !b ) {
				return ;
			}
			k = ShowM( "Czy wykonać otwarcie miesiąca ?", "Środki trwałe", 4, 1 );
			// Only answer code 6 from the four-option prompt continues.
			if( k == 6 ) {
				// Example: rokKal 2023, mcKal 12 gives d 2024-01-01, returning 2024, 1 and the key
				// "202312|202401".
				s2 = @"
            		SELECT extract('year' from d)::int2,
                               extract('month' from d)::int2,
            		      (:rokKal||lpad(:mcKal::text,2,'0')||'|'||extract('year' from d)||lpad(extract('month' from d)::text,2,'0'))::text
            		FROM(
            		    SELECT (:rokKal||lpad(:mcKal::text,2,'0')||'01')::date +interval '1 month' as d
            		    ) x
            		";
				SqlSetCommand( s2 );
				SqlOpenQuery( 3 );
				TC = ReadSelect( 3 );
				SqlSetCommand( " SELECT st.copykonto(:x::text) " );
				SqlAddParameter( "x", TC[ 2 ] );
				SqlOpenQuery( 2 );
				T = ReadSelect( 2 );
				
				SqlSetCommand( " SELECT st.st_otwarcie_mc() " );
				SqlOpenQuery( 0 );
				ST = ReadSelect( 0 );
				
				// A first column of "0" means the month was opened; any other value leaves the
				// form open and shows the second column.
				if( ST[ 0 ] == "0" ) {
					// The module row is read again after opening, so the message reports the month
					// as stored.
					SqlSetCommand(" SELECT mc_kal, rok_kal FROM iksys.moduly WHERE modul = 'S1' ");
					SqlOpenQuery(0);
					TRok = ReadSelect(0);
					st = MiesiacRok( TRok[ 0 ],TRok[ 1 ]);
					ShowM("Bieżącym miesiącem w module Środków Trwałych jest "+st,"Środki trwałe",0,0);
					CloseForm();
					return;
				}else{
					ShowM( "Nie można otworzyć miesiąca"+"\n\n"+ST[ 1 ],"Środki trwałe",0,2 );
				}
			}
		}
    }
}

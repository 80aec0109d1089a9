namespace QualaTro.Algor.P1.EDeklaracje {

using System;

    public class B_E_DEKLARACJE_KSIC: QualaTro.Algor.AlgorBase {
        public void A00() {
            il = RecCount();
            // Runs only when there are records, so ReadField has an id to read.
            if ( il > 0 ) {

T=(System.Object[])ReadField("id" );
k=ShowM("Czy skasować księgowanie deklaracji VAT " ,
 "Komunikat" , 4 , 1 );
 
if ( k==6 ) {

// The :id parameter is cast to bigint and filled from the first element of T.
SqlSetCommand("select dekl_vat_ksieguj_kasuj( :id::bigint )" );
SqlAddParameterT<long>("id" , T[0] );
SqlOpenQuery();
KOM=(System.Object[])ReadSelect();
// A non-empty first result column is shown to the user.
if ( KOM[0] != "" ) { ShowM( KOM[0] , "Komunikat" , 0 , 2 ); }

}
 
}
        }

    }
}
